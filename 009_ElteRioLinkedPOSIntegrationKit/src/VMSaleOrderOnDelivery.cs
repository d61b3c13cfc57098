using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// A sale order handed over for delivery. The address fields are copied onto the record so it
    /// stays readable without joins.
    /// </summary>
    public class VMSaleOrderOnDelivery : ViewModelBase
    {
        [MaxLength(36)]
        public string SaleOrderForDeliveryIdPK { get; set; }
        public int OrderNumber { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// This is the delivery order number assigned by the external application where this order is used for delivery. 
        /// The delivery person is expected to carry both this delivery order number as well as the sale invoice number for proper tracking and billing.
        /// This can be left NULL if NOT applicable.
        /// </summary>
        public string DeliveryOrderNumber { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountName { get; set; }
        public string OrderDeliveryAddressIdFK { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string FlatOrHouse { get; set; }
        public string AreaOrBlock { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string ZipCode { get; set; }
        public string CountryName { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Stays null until a delivery person is assigned, in step with AssignedAtDateTime.
        /// </summary>
        public int? DeliveredBy { get; set; }
        public string DeliveredByFullName { get; set; }
        public DateTime? AssignedAtDateTime { get; set; }
        public DateTime? DeliveredAtDateTime { get; set; }
        public decimal Total { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public int? OrderDeliveryStatusIdFK { get; set; }
        public string OrderDeliveryStatusName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public Nullable<byte> RowVersion { get; set; }
        /// <summary>
        /// Used as the optimistic concurrency token. An update whose value no longer matches the
        /// stored one is rejected as a conflict.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Full sale order serialized as text, carried alongside the flattened columns.
        /// </summary>
        public string SaleOrderJson { get; set; }

        public VMSaleOrderOnDelivery()
        {
        }
    }
}

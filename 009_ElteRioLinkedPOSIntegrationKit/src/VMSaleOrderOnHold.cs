/*
 * Summarizes one held sale order: its id, order, invoice and delivery numbers, account, total,
 * office and desk, status, audit and row-tracking fields, plus the order itself kept as a JSON
 * string.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderOnHold : ViewModelBase
    {
        [MaxLength(36)]
        public string SaleOrderOnHoldIdPK { get; set; }
        public int OrderNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string DeliveryOrderNumber { get; set; }
        [MaxLength(36)]
        public string AccountIdFK { get; set; }
        public string AccountName { get; set; }
        public decimal Total { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public int? StatusIdFK { get; set; }
        public string StatusName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }
        /// <summary>
        /// The whole order travels as one text field. This class neither writes nor parses it, so
        /// its shape is set by whatever fills it.
        /// </summary>
        public string SaleOrderJson { get; set; }
    }
}

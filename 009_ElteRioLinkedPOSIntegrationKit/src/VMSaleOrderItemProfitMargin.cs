/*
 * One profit margin row for a sale order item. It links the order and item ids to a profit margin
 * definition, with a sequence number and an optional amount, plus creation details and RowCRC
 * bytes.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderItemProfitMargin : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemProfitMarginIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        [MaxLength(36)]
        public string SaleOrderItemIdFK { get; set; }
        public long SequenceNumber { get; set; }
        public int ProfitMarginDefinitionIdFK { get; set; }
        public decimal? ProfitMarginAmount { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        /// <summary>
        /// MaxLength(128) on a byte array limits it to 128 bytes.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        public VMSaleOrderItemProfitMargin()
        {
        }
    }
}

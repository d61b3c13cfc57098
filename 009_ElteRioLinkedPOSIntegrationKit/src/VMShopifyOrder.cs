/*
 * Holds an order from the Shopify platform, linked to a local sale order by SaleOrderIdFK. Its
 * numeric and date fields are all nullable, so any of them can be left unset, and its short text
 * fields carry length limits. JSONDocument is a string with no length limit.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMShopifyOrder : ViewModelBase
    {
        /// <summary>
        /// Id is a nullable long, separate from the 36-character SaleOrderIdFK string.
        /// </summary>
        public long? Id { get; set; }

        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        public long? UserId { get; set; }
        public int? Number { get; set; }
        public int? OrderNumber { get; set; }
        [MaxLength(200)]
        public string Name { get; set; }
        [MaxLength(200)]
        public string Email { get; set; }
        [MaxLength(100)]
        public string Phone { get; set; }
        [MaxLength(200)]
        public string Token { get; set; }
        public decimal? CurrentSubtotalPrice { get; set; }
        public decimal? CurrentTotalDiscounts { get; set; }
        public decimal? CurrentTotalTax { get; set; }
        public decimal? CurrentTotalPrice { get; set; }
        [MaxLength(100)]
        public string FinancialStatus { get; set; }
        [MaxLength(100)]
        public string FulfillmentStatus { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public DateTime? CancelledAt { get; set; }
        [MaxLength(500)]
        public string CancelReason { get; set; }
        [MaxLength(200)]
        public string CartToken { get; set; }

        public string JSONDocument { get; set; }
    }
}

/*
 * Models one line of a quotation: the quoted item's ids and names, a per-unit price breakdown
 * (configured, edited, discount, taxable, tax, net), quantity and line totals, rule flags, and
 * audit and row-tracking fields. VMQuotationItemsQuoted extends it with the full item and the
 * discount and tax rules applied to the line. It is the element type of VMQuotations.QuotedItems.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Serializable is not inherited, which is why the derived class below repeats it.
    /// </summary>
    [Serializable()]
    public class VMQuotationItems : ViewModelBase
    {
        /// <summary>
        /// Key marks this as the identity. Unlike the sale order line, nothing here assigns it, so
        /// it stays null until set.
        /// </summary>
        [Key()]
        public string QuotationItemIdPK { get; set; }
        [MaxLength(36)]
        public string QuotationIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int SerialNumber { get; set; }
        public decimal? ConfiguredPricePerUnit { get; set; }
        public decimal? EditedPricePerUnit { get; set; }
        public decimal PricePerUnit { get; set; }
        public decimal PriceDiscountAmount { get; set; }
        public decimal PriceTaxableAmount { get; set; }
        public decimal PriceTaxRate { get; set; }
        public decimal PriceTaxAmount { get; set; }
        public decimal PriceNetPerUnit { get; set; }
        public decimal QuantityQuoted { get; set; }
        public decimal ItemSubTotal { get; set; }
        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }
        public int? HasCustomizedDiscountRules { get; set; }
        public int? HasCustomizedOrderTaxRules { get; set; }
        public int? ItemSpecialSaleType { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        [Timestamp()]
        [ConcurrencyCheck()]
        public byte[] Ora_Rowscn { get; set; }
    }
    [Serializable()]
    public class VMQuotationItemsQuoted : VMQuotationItems
    {
        public VMItem Item { get; set; }
        public List<VMDiscountDefinitionQuoted> AppliedDiscountRuleList { get; set; }
        public List<VMTaxDefinitionQuoted> AppliedTaxRuleList { get; set; }
        /// <summary>
        /// Starts both rule lists empty rather than null, so callers can add applied rules at once;
        /// Item is left null.
        /// </summary>
        public VMQuotationItemsQuoted()
            : base()
        {
            this.AppliedDiscountRuleList = new List<VMDiscountDefinitionQuoted>();
            this.AppliedTaxRuleList = new List<VMTaxDefinitionQuoted>();
        }
    }
}

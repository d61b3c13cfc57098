using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One returned line. SoldItem links to the original sold line, and SaleOrderItemIdFK holds its
    /// identifier.
    /// </summary>
    public class VMSaleOrdersReturnedItems : ViewModelBase
    {
        public VMItem Item { get; set; }
        public VMSaleOrderItem SoldItem { get; set; }
        public List<VMDiscountDefinitionSold> AppliedDiscRuleList { get; set; }
        public List<VMTaxDefinitionSold> AppliedTaxRuleList { get; set; }

        [MaxLength(36)]
        public string SaleOrderItemIdPK { get; set; }
        [MaxLength(36)]
        public string SaleOrderItemIdFK { get; set; }
        [MaxLength(36)]
        public string SaleOrderIdFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string ItemCode { get; set; }
        public string ExternalItemCode { get; set; }
        public string ItemName { get; set; }
        public int SerialNumber { get; set; }
        /// <summary>
        /// Cost per unit as averaged at the time, kept apart from the price fields so margin can be
        /// worked out on the return.
        /// </summary>
        public decimal AverageCostPerUnit { get; set; }
        /// <summary>
        /// Average Discount Cost per Unit
        /// </summary>
        public decimal AverageCostDiscountPerUnit { get; set; }
        /// <summary>
        /// Average Taxable Cost per Unit
        /// </summary>
        public decimal AverageCostTaxablePerUnit { get; set; }
        /// <summary>
        /// Average Tax Cost per Unit
        /// </summary>
        public decimal AverageCostTaxPerUnit { get; set; }
        /// <summary>
        /// Average Net Cost per Unit
        /// </summary>
        public decimal AverageNetCostPerUnit { get; set; }
        /// <summary>
        /// Price per Unit as default from the item or as modified by the user
        /// </summary>
        public decimal PricePerUnitDefaultOrModified { get; set; }
        /// <summary>
        /// Price per Unit
        /// </summary>
        public decimal PricePerUnit { get; set; }
        /// <summary>
        /// Discount Rate. if negative value then this is a charge rate (ie. negative discount)
        /// </summary>
        public decimal PriceDiscountRate { get; set; }
        /// <summary>
        /// Price Discount Amount before Tax
        /// </summary>
        public decimal PriceDiscountAmount { get; set; }
        /// <summary>
        /// Taxable Price a Unit. Calculated by deducting Discount before calculating Taxable Amount.
        /// </summary>
        public decimal PriceTaxableAmount { get; set; }
        /// <summary>
        /// Tax Rate. if negative value then this is a reverse tax rate (ie. negative tax)
        /// </summary>
        public decimal PriceTaxRate { get; set; }
        /// <summary>
        /// Price Tax Amount after Discount
        /// </summary>
        public decimal PriceTaxAmount { get; set; }
        /// <summary>
        /// Net Price per Unit before Item quantity
        /// </summary>
        public decimal PriceNetPerUnit { get; set; }
        /// <summary>
        /// Quantity on the original line. QuantityReturned may be less than this when only part of
        /// the line comes back.
        /// </summary>
        public decimal QuantitySold { get; set; }
        public decimal QuantityReturned { get; set; }
        public decimal ItemSubTotal { get; set; }
        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }
        /// <summary>
        /// Sized for culture codes of up to 8 characters.
        /// </summary>
        [MaxLength(8)]
        public string SupplierLangCultureISOFK { get; set; }
        [MaxLength(8)]
        public string MyLangCultureISOFK { get; set; }
        [MaxLength(1000)]
        public string Comments { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        public byte? RowVersion { get; set; }
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Only the rule lists are created; Item and SoldItem start as null.
        /// </summary>
        public VMSaleOrdersReturnedItems()
        {
            AppliedDiscRuleList = new List<VMDiscountDefinitionSold>();
            AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            return;
        }
    }
}

/*
 * Describes one modifier line attached to a returned order item, with the same price, quantity,
 * cost, total, note, audit and row-version fields as VMRestuOrderReturnedItem, plus ModifierType
 * and SequenceNumber. Instances sit in that class's ItemModifiers list. The empty constructor
 * leaves Item and every other reference field null and every number at zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Data.OleDb;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderReturnedItemModifier : ViewModelBase
    {
        public VMItem Item { set; get; }

        [MaxLength(36)]
        public string RestuOrderItemModifierIdPK { set; get; }
        /// <summary>
        /// Unlike the key above it, RestuOrderItemModifierIdFK has no MaxLength annotation, so
        /// validation does not cap its length.
        /// </summary>
        public string RestuOrderItemModifierIdFK { set; get; }
        [MaxLength(36)]
        public string RestuOrderItemIdFK { set; get; }
        /// <summary>
        /// ModifierType and SequenceNumber are plain ints defaulting to 0; nothing here orders
        /// modifiers by SequenceNumber.
        /// </summary>
        public int ModifierType { set; get; }
        [MaxLength(36)]
        public string ItemIdFK { set; get; }
        public string ItemCode { set; get; }
        public string ItemName { set; get; }
        public int SequenceNumber { set; get; }
        public decimal AverageCostPerUnit { set; get; }
        public decimal AverageCostDiscountPerUnit { set; get; }
        public decimal AverageCostTaxablePerUnit { set; get; }
        public decimal AverageCostTaxPerUnit { set; get; }
        public decimal AverageNetCostPerUnit { set; get; }
        public decimal ConfiguredPricePerUnit { set; get; }
        public decimal EditedPricePerUnit { set; get; }
        public int IsCustomPrice { set; get; }
        public decimal PricePerUnit { set; get; }
        public decimal PriceDiscountRate { set; get; }
        public decimal PriceDiscountAmount { set; get; }
        public decimal PriceTaxableAmount { set; get; }
        public decimal PriceTaxRate { set; get; }
        public decimal PriceTaxAmount { set; get; }
        public decimal PriceNetPerUnit { set; get; }
        public decimal QuantitySold { set; get; }
        /// <summary>
        /// QuantityReturned is stored apart from QuantitySold, with no check that it stays within
        /// the sold quantity.
        /// </summary>
        public decimal QuantityReturned { set; get; }
        public decimal ItemCostTotal { set; get; }
        public decimal ItemSubTotal { set; get; }
        public decimal ItemTotalDiscount { set; get; }
        public decimal ItemTaxableSubTotal { set; get; }
        public decimal ItemTotalTax { set; get; }
        public decimal ItemTotal { set; get; }
        public decimal AverageItemTotalCost { set; get; }
        public decimal AverageItemTotalCostDiscount { set; get; }
        public decimal AverageItemTotalCostTaxable { set; get; }
        public decimal AverageItemTotalCostTax { set; get; }
        public decimal AverageItemTotalNetCost { set; get; }
        public int? HasCustomizedDiscountRules { set; get; }
        public int? HasCustomizedOrderTaxRules { set; get; }
        [MaxLength(8)]
        public string SupplierLangCultureISOFK { set; get; }
        [MaxLength(8)]
        public string MyLangCultureISOFK { set; get; }
        [MaxLength(1000)]
        public string Comments { set; get; }
        [MaxLength(1000)]
        public string PreparationInstructions { set; get; }
        public DateTime? CreatedDate { set; get; }
        public int? CreatedBy { set; get; }
        public DateTime? ModifiedDate { set; get; }
        public int? ModifiedBy { set; get; }
        /// <summary>
        /// MaxLength caps this byte array at 128 bytes when validated.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { set; get; }
        public byte? RowVersion { set; get; }
        /// <summary>
        /// Timestamp with ConcurrencyCheck makes Ora_Rowscn a concurrency token, so under Entity
        /// Framework a stale copy fails to save.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { set; get; }

        /// <summary>
        /// Nothing is initialised here, unlike the returned item's constructor, which creates its
        /// modifier list.
        /// </summary>
        public VMRestuOrderReturnedItemModifier()
        {
            
        }

    }
}

/*
 * Describes one item line of a returned restaurant order: keys to the order and order item, sold
 * and returned quantities, price parts with their rates, average cost figures, line totals, notes,
 * audit values and row-version data. Modifier lines for the item are kept in ItemModifiers, which
 * the constructor sets to an empty list, while Item stays null until assigned. Values are only
 * stored; nothing recomputes totals from quantities or prices.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMRestuOrderReturnedItem : ViewModelBase
    {
        public VMItem Item { set; get; }
        public List<VMRestuOrderReturnedItemModifier> ItemModifiers { set; get; }

        /// <summary>
        /// MaxLength attributes are metadata, checked only when a validator or a framework such as
        /// Entity Framework reads them, not when a property is set.
        /// </summary>
        [MaxLength(36)]
        public string RestuOrderItemIdPK { set; get; }
        [MaxLength(36)]
        public string RestuOrderItemIdFK { set; get; }
        [MaxLength(36)]
        public string RestuOrderIdFK { set; get; }
        [MaxLength(36)]
        public string ItemIdFK { set; get; }
        public string WeighingScaleBarCode { set; get; }
        public string ItemCode { set; get; }
        public string ExternalItemCode { set; get; }
        public string ItemName { set; get; }
        public int SeatNumber { set; get; }
        public int SerialNumber { set; get; }
        public int IsServed { set; get; }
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
        /// <summary>
        /// QuantitySold and QuantityReturned are independent; nothing here stops QuantityReturned
        /// from exceeding QuantitySold.
        /// </summary>
        public decimal QuantitySold { set; get; }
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
        /// On a byte array MaxLength limits the array length, here to 128 bytes.
        /// </summary>
        [MaxLength(128)]
        public byte[] RowCRC { set; get; }
        public byte? RowVersion { set; get; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck mark Ora_Rowscn as a concurrency token, so under Entity
        /// Framework an update fails if the stored value changed since the row was read.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public byte[] Ora_Rowscn { set; get; }

        public VMRestuOrderReturnedItem()
        {
            ItemModifiers = new List<VMRestuOrderReturnedItemModifier>();
        }

    }
}

using System.ComponentModel.DataAnnotations;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One returned line. It keeps the original line's prices so the Returned totals can be worked
    /// out from ReturnedQuantity.
    /// </summary>
    public class VMOrdersReturnedItems : ViewModelBase
    {
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderItemGlobalUniqueId { get; set; } //[OrderItemGlobalUniqueId] VARCHAR(36) NOT NULL, --Global Unique Key
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderGlobalUniqueId { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : ORDERS.OrderGlobalUniqueId
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderGlobalUniqueIdFK { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : ORDERS.OrderGlobalUniqueId
        /// <summary>
        /// Links to the original order line, while OrderItemGlobalUniqueId identifies this return
        /// line itself.
        /// </summary>
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderItemGlobalUniqueIdFK { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : ORDERS.OrderGlobalUniqueId
        [MaxLength(10)]  //SQLite - TEXT VALUE
        public string OrderByLanguageISO { get; set; } //[ISOLanguageName] VARCHAR(30), --ISOLanguageName for web display of the product / the language code of that language
        public int SerialNumber { get; set; } //[SerialNumber] INTEGER NOT NULL, --Serial number of the item
        [MaxLength(36)] //SQLite - TEXT VALUE
		public string ItemId { get; set; } //[ItemId] VARCHAR(36), //Not Null At Orders Database - Because we need to store items that don't exist in a catalogue as well. Can be empty if only order reference is given
        [MaxLength(50)]
        public string ItemCode { get; set; } //[ItemCode] VARCHAR(50), //Not Null At Orders Database - Because we may have up to 50 characters generic description on what product is being ordered. Can be empty if only order reference is given
        [MaxLength(255)]
        public string ItemName { get; set; } //[ItemName] VARCHAR(255), //Not Null At Orders Database - Because we will need at least around 150 characters of description on what product is being ordered. Cannot be empty, if order reference is a code to the catalogue.
        [MaxLength(50)]
        public string MatchingItemCode { get; set; } //[MatchingItemCode] VARCHAR(50), --Item code of the item closest to demanded item. It is populated when a matching item code is found on the database.
        [MaxLength(255)]
        public string MatchingItemName { get; set; } //[MatchingItemName] VARCHAR(255),
        [MaxLength(255)]
        public string ItemIdentificationTags { get; set; } //[ItemIdentificationTags] VARCHAR(255),
        [MaxLength(10)]  //SQLite - TEXT VALUE
		public string OrderForLanguageISO { get; set; } //[OrderForLanguageISO] VARCHAR(10), //The customers language
        public decimal DemandedQuantity { get; set; } //[DemandedQuantity] DECIMAL(32,16),
        public decimal PricePerUnit { get; set; } //[PricePerUnit] DECIMAL(32,16), --Original price per item before discount
        public decimal PriceDiscountAmount { get; set; } //[PriceDiscountAmount] DECIMAL(32,16), // = PricePerUnit - PriceTaxableAmount;
        public decimal PriceTaxableAmount { get; set; } //[PriceTaxableAmount] DECIMAL(32,16), --PriceTaxableAmount - Net selling price per unit of purchase after applying all item level discount(POS DUE)
        public decimal PriceTaxAmount { get; set; } //[PriceTaxAmount] DECIMAL(32,16), --Tax coverted to the item's currency, Net tax per unit
        public decimal PriceNetPerUnit { get; set; } //[PriceNetPerUnit] DECIMAL(32,16), --Final selling price of an item
        public decimal DeliveredReceivedQuantity { get; set; } //[DeliveredReceivedQuantity] DECIMAL(32,16), --Will be 0 until the items is set to delivered state 
        /// <summary>
        /// The note here uses PriceTaxableAmount, while VMOrderItems uses PricePerUnit. Check which
        /// one applies before computing.
        /// </summary>
        public decimal ItemSubTotal { get; set; } //[ItemSubTotal] DECIMAL(32,16), //PriceTaxableAmount * DemandedQuantity
        public decimal ItemTotalDiscount { get; set; } //[ItemTotalDiscount] DECIMAL(32,16), // PriceDiscountAmount * DemandedQuantity
        public decimal ItemTaxableSubTotal { get; set; } //[ItemTaxableSubTotal] DECIMAL(32,16), //ItemSubTotal - ItemTotalDiscount
        public decimal ItemTotalTax { get; set; } //[ItemTotalTax] DECIMAL(32,16),  --PriceTaxAmount * DemandedQuantity
        public decimal ItemTotal { get; set; } //[ItemTotal] DECIMAL(32,16), //ItemTaxableSubTotal + ItemTotalTax
        public decimal AcceptedQuantity { get; set; } //[AcceptedQuantity] DECIMAL(32,16), // Will indicate the number of items that where accepted at customers door
        public decimal AcceptedTotal { get; set; } //[AcceptedTotal] DECIMAL(32,16), //AcceptedQuantity * PricePerUnit
        //this are the returns from cashier, now we have properties, so cashier can do reutns
        public decimal ReturnedQuantity { get; set; } //[RejectedQuantity] DECIMAL(32,16) DEFAULT 0.000000, //Cashier app inputs the returned qty
        /// <summary>
        /// Example: 1 returned unit with PriceTaxableAmount 9 and PriceTaxAmount 0.9 gives a
        /// ReturnedItemSubTotal of 9 and a ReturnedItemTotalTax of 0.9.
        /// </summary>
        public decimal ReturnedItemSubTotal { get; set; } //[ReturnedItemSubTotal] DECIMAL(32,16), // ReturnedQuantity * PriceTaxableAmount
        /// <summary>
        /// The note multiplies by DemandedQuantity, not ReturnedQuantity. The field itself does not
        /// fix which one is used.
        /// </summary>
        public decimal ReturnedItemTotalDiscount { get; set; } // PriceDiscountAmount * DemandedQuantity
        public decimal ReturnedItemTaxableSubTotal { get; set; } //[ReturnedItemTaxableSubTotal] DECIMAL(32,16), //ReturnedItemSubTotal - ItemTotalDiscount
        public decimal ReturnedItemTotalTax { get; set; } //[ReturnedItemTotalTax] DECIMAL(32,16),  --PriceTaxAmount * ReturnedQty
        public decimal ReturnedItemTotal { get; set; } //[ReturnedItemTotal] DECIMAL(32,16), //ReturnedItemTaxableSubTotal + ItemTotalTax
        [MaxLength(1000)]
        public string ReturnedReason { get; set; } //[RejectionReason] VARCHAR(1000), //Reasons why customer rejected the order (Cooler.... Customer had too many Bananas) - this could be huge
        [MaxLength(255)]
        public string Reserved { get; set; }  //[Reserved] VARCHAR(255)
    }
}

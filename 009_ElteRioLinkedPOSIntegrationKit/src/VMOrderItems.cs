using System.ComponentModel.DataAnnotations;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// One order line. The money fields are stored values and are not computed here, so whoever
    /// fills them must keep them consistent with each other.
    /// </summary>
    public class VMOrderItems : ViewModelBase
    {
        //COLUMNs
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderItemGlobalUniqueId { get; set; } //[OrderItemGlobalUniqueId] VARCHAR(36) NOT NULL, --Global Unique Key
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string OrderGlobalUniqueId { get; set; } //[OrderGlobalUniqueId] VARCHAR(36) NOT NULL, --FK : POS.ORDERS.OrderGlobalUniqueId --[osh__idoc] NCHAR(16), 
        [MaxLength(10)]  //SQLite - TEXT VALUE
        public string OrderByLanguageISO { get; set; } //[ISOLanguageName] VARCHAR(30), --ISOLanguageName for web display of the product / the language code of that language
        /// <summary>
        /// This orders the lines within an order. Nothing here keeps it unique.
        /// </summary>
        public int SerialNumber { get; set; } //[SerialNumber] INTEGER NOT NULL, --Serial number of the item
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string ItemId { get; set; } //[ItemId] VARCHAR(36), //Can be empty if only order reference is given;
        [MaxLength(50)]
        public string ItemCode { get; set; } //[ItemCode] VARCHAR(50), //Can be empty if only order reference is given
        [MaxLength(255)]
        public string ItemName { get; set; } //[ItemName] VARCHAR(255),
        [MaxLength(36)] //SQLite - TEXT VALUE
        public string MatchingItemId { get; set; } //[MatchingItemId] VARCHAR(36), --Item id of the item closest to demanded item. It is populated after a search is carried out for similar items in the database
        [MaxLength(50)]
        public string MatchingItemCode { get; set; } //[MatchingItemCode] VARCHAR(50), --Item code of the item closest to demanded item. It is populated when a matching item code is found on the database.
        [MaxLength(255)]
        public string MatchingItemName { get; set; } //[MatchingItemName] VARCHAR(255),
        [MaxLength(255)]
        public string ItemIdentificationTags { get; set; } //[ItemIdentificationTags] VARCHAR(255),
        [MaxLength(10)]  //SQLite - TEXT VALUE
		public string OrderForLanguageISO { get; set; } //[OrderForLanguageISO] VARCHAR(10), //The customers language
        /// <summary>
        /// Worked example: 2 units at PricePerUnit 10 with PriceDiscountAmount 1 gives
        /// PriceTaxableAmount 9, ItemSubTotal 20, ItemTotalDiscount 2 and ItemTaxableSubTotal 18.
        /// </summary>
        public decimal DemandedQuantity { get; set; } //[DemandedQuantity] DECIMAL(32,16),
        public decimal PricePerUnit { get; set; } //[PricePerUnit] DECIMAL(32,16), --Original price per item before discount
        public decimal PriceDiscountAmount { get; set; } //[PriceDiscountAmount] DECIMAL(32,16), // = PricePerUnit - PriceTaxableAmount;
        public decimal PriceTaxableAmount { get; set; } //[PriceTaxableAmount] DECIMAL(32,16), --PriceTaxableAmount - Net selling price per unit of purchase after applying all item level discount(POS DUE)
        /// <summary>
        /// Continuing the example, a PriceTaxAmount of 0.9 gives ItemTotalTax 1.8 and ItemTotal
        /// 19.8.
        /// </summary>
        public decimal PriceTaxAmount { get; set; } //[PriceTaxAmount] DECIMAL(32,16), --Tax coverted to the item's currency, Net tax per unit
        public decimal PriceNetPerUnit { get; set; } //[PriceNetPerUnit] DECIMAL(32,16), --Final selling price of an item
        public decimal DeliveredReceivedQuantity { get; set; } //[DeliveredReceivedQuantity] DECIMAL(32,16), --Will be 0 until the items is set to delivered state 
        public decimal ItemSubTotal { get; set; } //[ItemSubTotal] DECIMAL(32,16), //DemandedQuantity * PricePerUnit
        public decimal ItemTotalDiscount { get; set; } //[ItemTotalDiscount] DECIMAL(32,16), // PriceDiscountAmount * DemandedQuantity
        /// <summary>
        /// This is the only money field on the line with no column note. It is still expected to
        /// equal ItemSubTotal minus ItemTotalDiscount.
        /// </summary>
        public decimal ItemTaxableSubTotal { get; set; } // ItemSubTotal - ItemTotalDiscount
        public decimal ItemTotalTax { get; set; } //[ItemTotalTax] DECIMAL(32,16),  --PriceTaxAmount * DemandedQuantity
        public decimal ItemTotal { get; set; } //[ItemTotal] DECIMAL(32,16), //ItemTaxableSubTotal + ItemTotalTax
        public decimal AcceptedQuantity { get; set; } //[AcceptedQuantity] DECIMAL(32,16) DEFAULT 0.000000, // Will indicate the numbe of items that passed eband (NO ADJUSTMENT = 1 or More ADJUSTMENTS REQUIRED = 1 or Less )
        /// <summary>
        /// AcceptedQuantity is not nullable, but AcceptedTotal and both rejected fields are.
        /// Readers of these fields must handle null.
        /// </summary>
        public decimal? AcceptedTotal { get; set; } //[AcceptedTotal] DECIMAL(32,16), -- value of accepted items
        public decimal? RejectedQuantity { get; set; } //[RejectedQuantity] DECIMAL(32,16) DEFAULT 0.000000, //always 0 if AcceptedQuantity is Greater than 0, anything else not accepted gets recorded here as rejected   
        public decimal? RejectedTotal { get; set; } //[RejectedTotal] DECIMAL(32,16), //Rejects for one reason or another at eband e.g. didn't pass digital audit
        [MaxLength(1000)]
        public string RejectionReason { get; set; } //[RejectionReason] VARCHAR(1000), //Reasons why customer rejected the order (Cooller.... Customer had too many Bananas) - this could be huge
        [MaxLength(255)]
        public string Reserved { get; set; }  //[Reserved] VARCHAR(255),
        //== EXTRA FIELDS NEEDED FOR ITEMS COMING FROM BROWSER ==
        public string SearchAsType { get; set; } //NOT NEEDED FROM POS
    }
}

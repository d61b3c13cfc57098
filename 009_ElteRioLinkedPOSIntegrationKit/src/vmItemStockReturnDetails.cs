/*
 * Models one line of an item stock return: which stock entry is returned, how much, and its
 * per-unit and line price figures. The same object also carries a flattened copy of the stock
 * entry's item, source, account, cost, batch, date and stock level fields, so one row holds
 * everything without reference to other objects. Every figure is a plain property, and nothing
 * here computes totals from unit prices.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemStockReturnDetails : ViewModelBase
    {
        /// <summary>
        /// Key marks the 36-character text id as this type's identity for DataAnnotations-aware
        /// tools such as entity mapping.
        /// </summary>
        [Key]
        [MaxLength(36)]
        public String ItemStockReturnDetailIdPK { get; set; }
        [MaxLength(36)]
        public String ItemStockReturnIdFK { get; set; }
        [MaxLength(36)]
        public String ItemStockIdFK { get; set; }
        public Int32 SerialNumber { get; set; }
        public Decimal PricePerUnit { get; set; }
        public Decimal PriceDiscountAmount { get; set; }
        public Decimal PriceTaxableAmount { get; set; }
        public Decimal PriceTaxAmount { get; set; }
        public Decimal PriceNetPerUnit { get; set; }
        /// <summary>
        /// Quantity returned on this line. ItemSubTotal, the discount and tax totals and ItemTotal
        /// are stored beside it rather than derived, so a caller who changes it must update them
        /// too.
        /// </summary>
        public Decimal StockReturned { get; set; }
        public Decimal ItemSubTotal { get; set; }
        public Decimal ItemTotalDiscount { get; set; }
        public Decimal ItemTaxableSubTotal { get; set; }
        public Decimal ItemTotalTax { get; set; }
        public Decimal ItemTotal { get; set; }
        [MaxLength(100)]
        public String StockReturnComments { get; set; }

        /// <summary>
        /// A second copy of the stock id, kept next to ItemStockIdFK above. Each is set separately.
        /// </summary>
        public string ItemStockIdPK { get; set; }
        [MaxLength(36)]
        public String ItemIdFK { get; set; }
        public string ItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string InternalItemCode { get; set; }
        public string ItemTextId { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public string ItemColor { get; set; }
        public string ItemSize { get; set; }
        public string UnitOfMeasureName { get; set; }
        public Int64 SequenceNumber { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }
        public int StockSourceTypeIdFK { get; set; }
        public string StockSourceIdFK { get; set; }
        public string StockSourceName { get; set; }
        public string StockReferenceNumber { get; set; }
        public string AccountIdPK { get; set; }
        public Int64 RegistrationNumber { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }

        public Decimal CostPerUnit { get; set; }
        public Decimal CostDiscountPerUnit { get; set; }
        public Decimal CostTaxablePerUnit { get; set; }
        public Decimal CostTaxPerUnit { get; set; }
        public Decimal CostNetPerUnit { get; set; }
        public Decimal StockReceived { get; set; }
        public string BatchInformation { get; set; }
        /// <summary>
        /// Manufacturing and expiry dates are nullable, so stock without them can be represented.
        /// CreatedDate always holds a value.
        /// </summary>
        public DateTime? ManufacturingDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public DateTime CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public decimal StockAvailable { get; set; }
        public decimal StockInShop { get; set; }
        public decimal StockInStoreroom { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// MaxLength on a byte array limits its element count to 128 when validation runs.
        /// RowVersion below is a single nullable byte, not an array.
        /// </summary>
        [MaxLength(128)]
        public Byte[] RowCRC { get; set; }
        public Nullable<byte> RowVersion { get; set; }
        public Byte[] Ora_Rowscn { get; set; }

        #region Public Constructors
        public VMItemStockReturnDetails()
        {
        }
        #endregion
    }
}

/*
 * Holds a stock audit as two classes. VMItemsStockAudit is the header, with office, type, status
 * and a date, user and comments for the created, completed, verified and approved steps.
 * VMItemsStockAuditDetails is one counted item line and carries ItemStockAuditFK, which names the
 * header's key, while the header keeps no list of its details. All values are settable properties,
 * and none is derived from another inside these classes.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;


namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemsStockAuditDetails : ViewModelBase
    {
       
        [MaxLength(36)]
        public string ItemsStockAuditDetailPK { get; set; }
        public int ItemStockAuditSerialNumber { get; set; }
        [MaxLength(36)]
        public string ItemStockAuditFK { get; set; }
        [MaxLength(36)]
        public string ItemIdFK { get; set; }
        [MaxLength(36)]
        public string ItemStockIdFK { get; set; }
        [MaxLength(50)]
        public string ItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string InternalItemCode { get; set; }
        [MaxLength(100)]
        public string ItemTextId { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public string UnitOfMeasureName { get; set; }
        public decimal StockAvailable { get; set; }
        public decimal StockInShop { get; set; }
        public decimal StockInStoreroom { get; set; }
        /// <summary>
        /// Counted stock sits beside available, shop and storeroom stock. Short, over and
        /// difference are separate properties, so they hold whatever the filler computed and are
        /// not checked against each other here.
        /// </summary>
        public decimal StockCounted { get; set; }
        public decimal StockShort { get; set; }
        public decimal StockOver { get; set; }
        public decimal StockDifference { get; set; }
        public decimal SellingPricePerUnit { get; set; }
        /// <summary>
        /// CashDifference is stored as its own decimal next to SellingPricePerUnit; nothing here
        /// multiplies a stock difference by the price.
        /// </summary>
        public decimal CashDifference { get; set; }
        public string PurchaseReferenceNumber { get; set; }
        public DateTime? PurchaseDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        [MaxLength(4000)]
        public string StockAuditComments { get; set; }
    }

    public class VMItemsStockAudit : ViewModelBase
    {
        [MaxLength(36)]
        public string ItemStockAuditPK { get; set; }

        public int AuditSequenceNumber { get; set; }
        [MaxLength(50)]
        public string AuditReferenceNumber { get; set; }
        /// <summary>
        /// ItemStockAuditType is a bare int with no enum or check, so any value is accepted.
        /// </summary>
        public int ItemStockAuditType { get; set; }
        [MaxLength(200)]
        public string AuditDescription { get; set; }
        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        [MaxLength(4000)]
        public string CreatedByComments { get; set; }

        /// <summary>
        /// The completed, verified and approved dates and users are nullable, unlike the created
        /// ones, so those steps can stay unset. Their comment fields share the same 4000-character
        /// limit.
        /// </summary>
        public DateTime? CompletedDate { get; set; }
        public int? CompletedBy { get; set; }
        public string CompletedByName { get; set; }
        [MaxLength(4000)]
        public string CompletedByComments { get; set; }

        public DateTime? VerifiedDate { get; set; }
        public int? VerifiedBy { get; set; }
        public string VerifiedByName { get; set; }
        [MaxLength(4000)]
        public string VerifiedByComments { get; set; }

        public DateTime? ApprovedDate { get; set; }
        public int? ApprovedBy { get; set; }
        public string ApprovedByName { get; set; }
        [MaxLength(4000)]
        public string ApprovedByComments { get; set; }

        public int ItemsStockAuditStatusIdFK { get; set; }
        public string ItemsStockAuditStatusName { get; set; }
    }

}

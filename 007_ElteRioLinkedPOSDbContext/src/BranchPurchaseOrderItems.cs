/*
 * Declares the BranchPurchaseOrderItems table, one row per purchase-order line. Each row points at
 * its order through PurchaseOrderIdFK and carries the item's identity, a per-unit price breakdown,
 * the line quantity and line totals. A nested region adds a base item reference and quantity for
 * family items. The class has only properties and computes none of its amounts.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.DbClient;
    using System;
    using System.Linq;

    /// <summary>
    /// A collection of order items.
    /// It is a reference entity, from some DAO, related with an order BranchPurchaseOrder.
    /// </summary>
    [DataContract]
    [Table("BranchPurchaseOrderItems")]
    public partial class BranchPurchaseOrderItems : DAOBase
    {

        #region Properties

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String PurchaseOrderItemIdPK { get; set; }

        /// <summary>
        /// IsNullable = false makes the order reference required, unlike the optional Guid
        /// references elsewhere in these records.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public String PurchaseOrderIdFK { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int SerialNumber { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String ItemIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public String ItemCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public String ItemName { get; set; }

        /// <summary>
        /// Unlike its neighbours, this member gives no DbType and only IsNullable; it is a plain
        /// decimal, so it reads 0m until set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal EditedPricePerUnit { get; set; }

        /// <summary>
        /// The per-unit price is split into price, discount, taxable amount, tax and net, each
        /// stored independently; nothing here computes PriceNetPerUnit from the rest.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PricePerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PriceDiscountAmount { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PriceTaxableAmount { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PriceTaxAmount { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PriceNetPerUnit { get; set; }

        /// <summary>
        /// The quantity is a decimal, so fractional amounts such as 2.5 fit.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PurchasedQuantity { get; set; }

        /// <summary>
        /// Line totals are separate stored columns; no code here multiplies PurchasedQuantity by
        /// the per-unit values, so the totals hold whatever the caller set.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ItemSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ItemTotalDiscount { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ItemTaxableSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ItemTotalTax { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ItemTotal { get; set; }

        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ExpiryDate { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }

        /// <summary>
        /// This value is held as an int rather than a bool, and IgnoreCRUD with IsColumn = false
        /// keeps it out of the table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int PriceInclusiveTaxes { get; set; }

        #region Family item info

        /// <summary>
        /// For family items, the Guid-string base item id and BaseItemQuantity are stored columns,
        /// while both base item names are non-column values.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String BaseItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public decimal BaseItemQuantity { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BaseItemName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BaseItemName2 { get; set; }

        #endregion

        #endregion
     }
}

/*
 * Models one returned line of a purchase order as a row of the PurchaseOrdersReturnedItems table,
 * with attributes giving each column's key role, type, size and nullability. Each row keeps the
 * line's original prices, quantity and totals beside a Returned set of quantity and totals, plus a
 * free-text reason.
 */
using System;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Unlike PurchaseOrderItems and PurchaseOrdersReturned, this class is not partial. Every
    /// property is a stored column, since none is marked IgnoreCRUD.
    /// </summary>
    [DataContract]
    [Table("PurchaseOrdersReturnedItems")]
    public class PurchaseOrdersReturnedItems : DAOBase
    {
        /// <summary>
        /// The key shares its name with the key of PurchaseOrderItems, but here it is this table's
        /// own primary key.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderItemIdPK { get; set; }

        /// <summary>
        /// PurchaseOrderIdFK, PurchaseOrderItemIdFK and PurchaseOrderIdFKFK are the three
        /// references declared not nullable, so a row is expected to carry all three.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderItemIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderIdFKFK { get; set; }

        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ItemName { get; set; }

        /// <summary>
        /// The price and total columns repeat those of PurchaseOrderItems, though this class has no
        /// EditedPricePerUnit or ExpiryDate.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceTaxableAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceNetPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasedQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotalDiscount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotalTax { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotal { get; set; }

        /// <summary>
        /// The Returned columns mirror ItemSubTotal through ItemTotal next to ReturnedQuantity.
        /// Nothing in the class checks the returned quantity against PurchasedQuantity.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ReturnedQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ReturnedItemSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ReturnedItemTotalDiscount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ReturnedItemTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ReturnedItemTotalTax { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ReturnedItemTotal { get; set; }

        /// <summary>
        /// ReturnedReason allows up to 1000 characters, the same size given in MaxLength and
        /// DbSize.
        /// </summary>
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string ReturnedReason { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }
    }
}

/*
 * Maps rows of BranchPurchaseOrdersReturnedItems to a DAOBase object through the DbClient
 * attributes. Each row carries its own Guid key, three required Guid references, the item's
 * original per-unit prices and purchased totals, and a parallel set of returned amounts with a
 * reason. All amounts are stored decimals that the class neither computes nor checks against one
 * another, so both sets of figures must be filled in by the caller.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchPurchaseOrdersReturnedItems")]
    public partial class BranchPurchaseOrdersReturnedItems : DAOBase
    {

        /// <summary>
        /// Key of the returned-item row itself, kept separate from PurchaseOrderItemIdFK below.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderItemIdPK { get; set; }



        /// <summary>
        /// PurchaseOrderIdFK, PurchaseOrderItemIdFK and PurchaseOrderIdFKFK are the only properties
        /// here declared IsNullable = false, so all three are required columns.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderIdFK { get; set; }



        //Original Purchaseorder PK info
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderItemIdFK { get; set; }


        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderIdFKFK { get; set; }



        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int SerialNumber { get; set; }



        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ItemName { get; set; }


        /// <summary>
        /// Declared IsNullable = true but typed decimal, so an unset amount reads as 0 in memory
        /// rather than null. The same applies to every decimal below.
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


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal PurchasedQuantity { get; set; }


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



        /// <summary>
        /// The Returned fields mirror ItemSubTotal through ItemTotal one for one. This keeps the
        /// original purchase figures and the returned figures side by side in the same row instead
        /// of overwriting one with the other.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ReturnedQuantity { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ReturnedItemSubTotal { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ReturnedItemTotalDiscount { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ReturnedItemTaxableSubTotal { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ReturnedItemTotalTax { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal ReturnedItemTotal { get; set; }


        /// <summary>
        /// Free text of up to 1000 characters, the longest string column in this class.
        /// </summary>
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string ReturnedReason { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }
    }
}

/*
 * Models a returned purchase order as one row of the PurchaseOrdersReturned table, with attributes
 * on each property giving the column's key role, database type, size and nullability. The row
 * holds its own key and an optional reference to a purchase order. It also stores the
 * purchased-from account details as text and three groups of totals for items, order and grand
 * figures. Delivery, payment, creation, completion, status and office data complete the row. Every
 * property here is a column; none is marked IgnoreCRUD.
 */
using System;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("PurchaseOrdersReturned")]
    public partial class PurchaseOrdersReturned : DAOBase
    {
        /// <summary>
        /// The primary key is a GUID string of up to 36 characters, the length of its hyphenated
        /// text form.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderIdPK { get; set; }

        /// <summary>
        /// PurchaseOrderIdFK may be null, so a returned order row can exist without a link to
        /// another purchase order.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchaseOrderIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// The order type's id and name are both stored, so the name stays on the row beside the
        /// id.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OrderTypeIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string OrderTypeName { get; set; }

        [DataMember(IsNullable = true)]
        public int EntrySourceTypeId { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string EntrySourceId { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchasedFromLicenseId { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchasedFromAccountIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string PurchasedFromAccountCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string PurchasedFromAccountNumber { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string PurchasedFromAccountName { get; set; }

        /// <summary>
        /// PurchasedFromLanguageISO is the one column in this class declared as WideString; every
        /// other string column uses String.
        /// </summary>
        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.WideString, DbSize = 10, IsNullable = true)]
        public string PurchasedFromLanguageISO { get; set; }

        /// <summary>
        /// The totals come in three groups: Items, Order and Grand. Each group has a subtotal,
        /// discount, taxable subtotal, tax and total, and Order and Grand add an expenses amount.
        /// The class stores these as given and computes none of them.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemsDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemsTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemsTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemsTotal { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal OrderSubTotal { get; set; }

        /// <summary>
        /// OrderCustomerDiscountAmount is a second discount that only the Order group has, next to
        /// OrderDiscountAmount.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderCustomerDiscountAmount { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal OrderDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderTaxableSubTotal { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal OrderTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderExpensesAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal OrderTotal { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal GrandSubTotal { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal GrandDiscountAmount { get; set; }

        /// <summary>
        /// GrandTaxableSubTotal is the one decimal? in the class, so it can be null where every
        /// other amount reads 0 when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? GrandTaxableSubTotal { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { get; set; } 

        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTotal { get; set; }
        
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string DeliveredByUser { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string DeliveryOrderNumber { get; set; }

        /// <summary>
        /// DeliveryOrderDateTime is nullable. CreatedOnDateTime and CompletedOnDateTime are plain
        /// DateTime, so an unset time reads as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? DeliveryOrderDateTime { get; set; }

        /// <summary>
        /// PaymentType is a plain int code, and nothing in this class names its values.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PaymentType { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PaidAmount { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime CreatedOnDateTime { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CreatedByUserId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string CreatedByUserName { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime CompletedOnDateTime { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CompletedByUserId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string CompletedByUserName { get; set; }

        /// <summary>
        /// The status id is int? and may be null, and its name is kept in its own column beside it.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? PurchaseOrderStatusIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string PurchaseOrderStatusName { get; set; }

        /// <summary>
        /// OfficeIdFK is an int id, unlike the GUID-string references of users and accounts above.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string OrderByOfficeName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string DesignViewName { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }
    }
}

/*
 * Declares the BranchPurchaseOrders table entity, a DAOBase subclass in which each property stands
 * for a table column or for a value kept only on the object. Column attributes give the database
 * type, size and nullability, and on every sized text column MaxLength repeats the DbSize.
 * Properties marked IgnoreCRUD with IsColumn = false are declared as no table column: the order
 * type name, the ordering office's code and name, and the unpaid amount. Money values fall into
 * three groups by prefix: Items, Order and Grand. Each group has subtotal, discount, taxable
 * subtotal, tax and total fields, and Order and Grand add an expenses amount.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchPurchaseOrders")]
    public partial class BranchPurchaseOrders : DAOBase
    {
        /// <summary>
        /// The primary key is a string of up to 36 characters, marked by DataMemberGuid instead of
        /// a DbType. Every other 36-character ID property in this class is marked the same way.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string PurchaseOrderNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// This is the order type's integer foreign key. OrderTypeName beside it is not a column,
        /// so only this ID is declared as stored data for the type.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int OrderTypeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderTypeName { get; set; }

        /// <summary>
        /// Stored next to EntrySourceId below: the source type is an integer, while the source
        /// itself is a 36-character ID.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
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
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string PurchasedFromAccountCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string PurchasedFromAccountNumber { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string PurchasedFromAccountName { get; set; }

        /// <summary>
        /// This is declared VARCHAR of 10, while every other sized text column in this class is
        /// NVARCHAR.
        /// </summary>
        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 10, IsNullable = true)]
        public string PurchasedFromLanguageISO { get; set; }

        /// <summary>
        /// PurchasedQuantity is a decimal mapped as MONEY, like the amounts that follow, so
        /// fractional quantities are representable.
        /// </summary>
        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal PurchasedQuantity { get; set; }

        /// <summary>
        /// The Items group has subtotal, discount, taxable subtotal, tax and total, with no
        /// expenses field.
        /// </summary>
        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal ItemsSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal ItemsDiscountAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal ItemsTaxableSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal ItemsTaxAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal ItemsTotal { get; set; }

        /// <summary>
        /// The Order group adds a customer discount and an expenses amount, neither of which
        /// appears in the Items group.
        /// </summary>
        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderCustomerDiscountAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderDiscountAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderTaxableSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderTaxAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderExpensesAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal OrderTotal { get; set; }

        /// <summary>
        /// In the Grand group, GrandTaxableSubTotal is the only nullable decimal in this class. A
        /// new instance therefore holds null there and 0 in every other decimal property.
        /// </summary>
        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandDiscountAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal? GrandTaxableSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandTaxAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandTotal { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string DeliveredByUser { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string DeliveryOrderNumber { get; set; }

        [DataMember(DbType = enDbDataType.DATETIME, IsNullable = true)]
        public DateTime? DeliveryOrderDateTime { get; set; }

        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int PaymentType { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal PaidAmount { get; set; }

        /// <summary>
        /// UnpaidUnsettled is kept only on the object, because IgnoreCRUD and IsColumn = false
        /// leave it out of the table's columns.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public decimal UnpaidUnsettled { get; set; }

        /// <summary>
        /// CreatedOnDateTime is a non-nullable DateTime, so a new instance holds DateTime.MinValue
        /// until it is set. CompletedOnDateTime below is nullable and starts as null.
        /// </summary>
        [DataMember(DbType = enDbDataType.DATETIME, IsNullable = true)]
        public DateTime CreatedOnDateTime { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CreatedByUserId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string CreatedByUserName { get; set; }

        [DataMember(DbType = enDbDataType.DATETIME, IsNullable = true)]
        public DateTime? CompletedOnDateTime { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CompletedByUserId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string CompletedByUserName { get; set; }

        /// <summary>
        /// The status is stored twice: as a nullable integer ID and as its name in a 255-character
        /// column.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int? PurchaseOrderStatusIdFK { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string PurchaseOrderStatusName { get; set; }

        /// <summary>
        /// OfficeIdFK is the stored office reference. The office code and name that follow are
        /// non-column values.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderByOfficeCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderByOfficeName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string DesignViewName { get; set; }

        /// <summary>
        /// Reserved is a 255-character text column that nothing else in this class refers to.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }
    }
}

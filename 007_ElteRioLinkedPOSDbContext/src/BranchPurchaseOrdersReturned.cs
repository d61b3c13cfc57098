/*
 * Declares the BranchPurchaseOrdersReturned table entity, a DAOBase subclass that repeats most
 * columns of BranchPurchaseOrders with the same types. It stores a separate PurchaseOrderIdFK
 * beside its own key, and it keeps the order type name and the office name as real columns. It
 * adds a 1000-character Comments column and makes CompletedOnDateTime non-nullable. It narrows the
 * status name to 100 characters and has no ReferenceNumber, PurchasedQuantity or UnpaidUnsettled.
 * OrderByOfficeCode is its only non-column value.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchPurchaseOrdersReturned")]
    public partial class BranchPurchaseOrdersReturned : DAOBase
    {
        /// <summary>
        /// The primary key is a string of up to 36 characters, marked by DataMemberGuid rather than
        /// a DbType, as on the other 36-character IDs here.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderIdPK { get; set; }

        /// <summary>
        /// PurchaseOrderIdFK is a nullable 36-character ID held apart from the key. Its name
        /// matches the key property of BranchPurchaseOrders.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PurchaseOrderIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// The order type is stored here both as an integer ID and, in the next property, as an
        /// NVARCHAR(100) name column. BranchPurchaseOrders keeps that name off the table.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int OrderTypeIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderTypeName { get; set; }

        /// <summary>
        /// The source type is an integer, paired with the 36-character EntrySourceId below.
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
        /// This is declared VARCHAR of 10, while the other sized text columns in this class are
        /// NVARCHAR.
        /// </summary>
        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 10, IsNullable = true)]
        public string PurchasedFromLanguageISO { get; set; }

        /// <summary>
        /// The Items group has subtotal, discount, taxable subtotal, tax and total. Unlike
        /// BranchPurchaseOrders, no quantity column comes before it.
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
        /// The Order group adds a customer discount and an expenses amount to the fields the Items
        /// group has.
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

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandSubTotal { get; set; }

        [DataMember(DbType = enDbDataType.MONEY, IsNullable = true)]
        public decimal GrandDiscountAmount { get; set; }

        /// <summary>
        /// GrandTaxableSubTotal is the only nullable decimal in this class. A new instance holds
        /// null here and 0 in each other money property.
        /// </summary>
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
        /// CreatedOnDateTime and CompletedOnDateTime are both non-nullable, so each holds
        /// DateTime.MinValue on a new instance until assigned. In BranchPurchaseOrders the
        /// completion time is nullable instead.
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
        public DateTime CompletedOnDateTime { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CompletedByUserId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string CompletedByUserName { get; set; }

        /// <summary>
        /// The status is kept as a nullable integer ID plus a name column. That name column is
        /// limited to 100 characters here, against 255 in BranchPurchaseOrders.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int? PurchaseOrderStatusIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string PurchaseOrderStatusName { get; set; }

        /// <summary>
        /// OfficeIdFK and OrderByOfficeName are stored columns, while OrderByOfficeCode between
        /// them is kept only on the object.
        /// </summary>
        [DataMember(DbType = enDbDataType.INTEGER, IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderByOfficeCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string OrderByOfficeName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string DesignViewName { get; set; }

        /// <summary>
        /// Comments is free text of up to 1000 characters, the widest column in this class.
        /// </summary>
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        /// <summary>
        /// Reserved is a 255-character text column that nothing else in this class refers to.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }
    }
}

/*
 * Describes one header row of the SaleOrdersReturned table: order ids, customer, office and desk,
 * quantities, three tiers of money totals, payment figures, audit fields and row-check values.
 * Attributes declare each column's type, size and nullability. Every string column keeps MaxLength
 * equal to DbSize, so change both together. Several names, such as OfficeName, PaymentModeName and
 * SaleOrderStatusName, are stored as text beside their int ids. Line items live in
 * SaleOrdersReturnedItems.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("SaleOrdersReturned")]
    public partial class SaleOrdersReturned : DAOBase
    {
        /// <summary>
        /// The key is a GUID held as a 36-character string, the length of a GUID's hyphenated text
        /// form. Every GUID column here uses DataMemberGuid instead of DataMember.
        /// </summary>
        [Key, MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderIdPK { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string SaleOrderIdFK { get; set; }

        /// <summary>
        /// Flagged nullable, but the C# type is int, so an unset value reads as 0, not null. The
        /// same holds for every non-nullable int and decimal here that is flagged nullable.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OrderNumber { get; set; }

        [MaxLength(39), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 39, IsNullable = true)]
        public string InvoiceNumber { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string ExternalInvoiceNumber { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string AccountCode { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string AccountName { get; set; }

        /// <summary>
        /// IgnoreCRUD and IsColumn = false mark Phone, Mobile and OfficeCode as values carried on
        /// the object with no column in this table.
        /// </summary>
        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string Phone { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string Mobile { get; set; }

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD, DataMember(IsColumn = false)]
        public string OfficeCode { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string SalesDeskName { get; set; }

        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        [DataMember(IsNullable = true)]
        public decimal QuantityReturned { get; set; }

        /// <summary>
        /// Item-level totals. The Order and Grand groups below repeat the same pattern: subtotal,
        /// discount, taxable subtotal, tax and total. Both add an expenses amount, and the Order
        /// group also has a separate customer discount.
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
        /// The only nullable decimal in the class, so readers must handle null here but not in the
        /// sibling totals.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? GrandTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal Tip { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? DeliveryOrderDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? OrderType { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderTypeName { get; set; }

        /// <summary>
        /// Typed like LSTPaymentModes.PaymentModeIdPK. PaymentModeName below has the same
        /// 100-character size as that class's name column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PaymentModeIdFK { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string PaymentModeName { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PaidSettled { get; set; }

        [DataMember(IsNullable = true)]
        public decimal UnpaidUnsettled { get; set; }

        [DataMember(IsNullable = true)]
        public decimal TotalOfRcvdInstruments { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ChangeReturnedAsCash { get; set; }

        [DataMember(IsNullable = true)]
        public int EntrySourceTypeId { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string EntrySourceId { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string OrderByUserProfileIdFK { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = true)]
        public string DeliveredByUserProfileIdFK { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string DeliveryOrderNumber { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so a new instance holds DateTime.MinValue until it is set.
        /// ModifiedDate can stay null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string CreatedByName { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
        public string ModifiedByName { get; set; }

        /// <summary>
        /// A nullable int of the same type as SaleOrderStatus.SaleOrderStatusIdPK. The name stored
        /// below is sized 100, like that class's name column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? SaleOrderStatusIdFK { get; set; }

        [MaxLength(100), DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string SaleOrderStatusName { get; set; }

        /// <summary>
        /// VARBINARY of up to 128 bytes. RowVersion, below, is a single nullable byte.
        /// </summary>
        [MaxLength(128), DataMember(DbType = enDbDataType.VARBINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The only property in the class with Timestamp and ConcurrencyCheck, which makes it the
        /// row's concurrency marker. It is stored as a BLOB.
        /// </summary>
        [Timestamp, ConcurrencyCheck, DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Leaves every property at its default, so a new instance starts with zeros, nulls and
        /// DateTime.MinValue.
        /// </summary>
        public SaleOrdersReturned() { }
    }
}

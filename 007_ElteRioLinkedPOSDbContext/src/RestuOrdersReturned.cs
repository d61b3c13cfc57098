/*
 * Maps one row of the RestuOrdersReturned table onto a DAOBase-derived object whose attributes
 * give the ElteRio.DbClient layer each column's type, size, nullability and key role. Links to
 * related rows are held as 36-character GUID strings or integers, and many sit beside a stored
 * name or code, so a row carries both the id and its text. Properties declared with IsColumn =
 * false and IgnoreCRUD are carried on the object but are not declared as columns of this table.
 * The class holds no logic, so callers fill, read and write every property directly.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrdersReturned")]
    public partial class RestuOrdersReturned : DAOBase
    {
        /// <summary>
        /// Primary key, kept as a string rather than a Guid; 36 characters fits the hyphenated GUID
        /// text form, which is 32 hex digits plus 4 hyphens.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string RestuOrderIdPK { get; set; }

        /// <summary>
        /// Nullable GUID-valued reference; no constraint is declared here, so nothing in this class
        /// checks that the row it names exists.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string RestuOrderIdFK { get; set; }

        /// <summary>
        /// The column is declared nullable, but the property is a non-nullable Int32, so it cannot
        /// hold null and reads 0 when never assigned; the same holds for every plain Int32, decimal
        /// and DateTime property here marked IsNullable = true.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 OrderNumber { get; set; }

        /// <summary>
        /// MaxLength and DbSize agree at 39; changing one without the other leaves validation and
        /// column width out of step, as with every VARCHAR pair in this class.
        /// </summary>
        [MaxLength(39)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 39, IsNullable = true)]
        public string InvoiceNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string ExternalInvoiceNumber { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderReference { get; set; }

        /// <summary>
        /// The account's code, number and name are stored as plain columns beside the link, and
        /// nothing in this class refreshes them from the account.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string AccountCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string AccountName { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string PropertyReservationIdFK { get; set; }

        /// <summary>
        /// From here through Mobile the properties use IsColumn = false with IgnoreCRUD, so they
        /// are values a caller or query puts on the object rather than declared columns of this
        /// table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 PropertyFloorId { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PropertyFloorName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 PropertyUnitId { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PropertyUnitName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Phone { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Mobile { get; set; }

        /// <summary>
        /// The office is stored by id and name, while OfficeCode beside them is a non-column value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 SalesDeskIdFK { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string SalesDeskName { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 OrderSourceTypeIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderSourceTypeName { get; set; }

        /// <summary>
        /// FloorId and FloorName are declared columns, separate from the non-column PropertyFloorId
        /// and PropertyFloorName above.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 FloorId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string FloorName { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 TableOrRoomId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string TableOrRoomName { get; set; }

        /// <summary>
        /// Quantities and amounts from here use decimal, so sums avoid binary floating-point
        /// rounding; no precision or scale is declared in these attributes.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        [DataMember(IsNullable = true)]
        public decimal QuantityReturned { get; set; }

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
        /// The only Grand amount typed decimal?, so it can be null where GrandSubTotal,
        /// GrandTaxAmount and GrandTotal read 0 when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? GrandTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal DeliveryCharges { get; set; }

        /// <summary>
        /// A plain Int32 with no enum type; ServiceCharges and ServiceChargesTotal beside it are
        /// separately stored values, not computed from it here.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 ServiceChargesType { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ServiceCharges { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ServiceChargesTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal Tip { get; set; }

        [DataMember(IsNullable = true)]
        public decimal CostOfGoodsSold { get; set; }

        /// <summary>
        /// Nullable, unlike the other Int32 IdFK properties, so a row without this link can store
        /// null instead of 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? OrderTypeIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderTypeName { get; set; }

        /// <summary>
        /// Nullable integer flags, so null stays distinct from 0 and readers must handle three
        /// states.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? HasCustomizedDiscountRules { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? HasCustomizedOrderTaxRules { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 PaymentModeIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string PaymentModeName { get; set; }

        /// <summary>
        /// These payment figures are independent columns; nothing in this class keeps them
        /// consistent with GrandTotal or with each other.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PaidSettled { get; set; }

        [DataMember(IsNullable = true)]
        public decimal UnpaidUnsettled { get; set; }

        [DataMember(IsNullable = true)]
        public decimal TotalOfRcvdInstruments { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ChangeReturnedAsCash { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 EntrySourceTypeId { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string EntrySourceId { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? IsKOTPrinted { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? IsTempBillPrinted { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? IsPickedOrDeliveredOrServed { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string OrderByUserProfileIdFK { get; set; }

        /// <summary>
        /// Free text of up to 2000 characters, the widest VARCHAR in this table, shared only with
        /// PreparationInstructions.
        /// </summary>
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2000, IsNullable = true)]
        public string Comments { get; set; }

        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2000, IsNullable = true)]
        public string PreparationInstructions { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue, whereas ModifiedDate
        /// below is DateTime? and can stay null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? CreatedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string CreatedByName { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? ModifiedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string ModifiedByName { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 RestuOrderStatusIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string RestuOrderStatusName { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 RestuOrderStageIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string RestuOrderStageName { get; set; }

        /// <summary>
        /// Fixed 128-byte BINARY column; its contents are set outside this class.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// A single nullable byte, so its values range only from 0 to 255.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Marked Timestamp and ConcurrencyCheck with a TIMESTAMP column type, the only property
        /// here carrying these attributes.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.TIMESTAMP, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Address fields through CountryName are non-column values, like the group after
        /// OrderReference's account fields.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PostalAddress { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string City { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StateOrProvince { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ZipCode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryISOFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryName { get; set; }

        /// <summary>
        /// Unlike the non-column properties around it, this is a stored VARCHAR(255) column.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string DeliveredByFullName { get; set; }

        /// <summary>
        /// The department fields to the end are non-column; AssignedDateTime and AssignedBy are
        /// non-nullable, while CompletedBy and CompletedDateTime are nullable and can stay null.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 RestuDepartmentIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime AssignedDateTime { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 AssignedBy { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AssignedByName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32? CompletedBy { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CompletedByName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? CompletedDateTime { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 DepartmentalStatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentalStatusName { get; set; }
    }
}

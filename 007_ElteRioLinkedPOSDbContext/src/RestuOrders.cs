/*
 * Maps one order row keyed by a GUID string: numbering and invoice references, account, office,
 * desk, floor and table details, three tiers of totals (items, order, grand), charges and tip,
 * payment settlement, print and service flags, audit fields, status and stage, and row-signature
 * columns. Many ids are stored with a copy of their display name in a column of its own.
 * Properties marked IgnoreCRUD with IsColumn = false, such as reservation unit details, phone
 * numbers, address and departmental assignment, travel on the object without a mapped column. The
 * properties hold values exactly as set, and none derives one from another.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.OrderRouting;
using System;
using System.Data;
namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("RestuOrders")]
    public partial class RestuOrders : DAOBase
    {
        /// <summary>
        /// The 36-character limit fits a GUID in standard hyphenated text; RestuOrderDiscounts and
        /// RestuOrderDiscountCoupons use the same width for their RestuOrderIdFK.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)] public string RestuOrderIdPK { get; set; }
        /// <summary>
        /// OrderNumber is an int kept apart from the string InvoiceNumber and
        /// ExternalInvoiceNumber, so an order can carry all three independently.
        /// </summary>
        [DataMember(IsNullable = true)] public int OrderNumber { get; set; }
        [MaxLength(39)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 39, IsNullable = true)] public string InvoiceNumber { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)] public string ExternalInvoiceNumber { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string OrderReference { get; set; }

        /// <summary>
        /// AccountIdFK is stored alongside AccountCode, AccountNumber and AccountName as separate
        /// columns, so the account details sit on the order row itself.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string AccountIdFK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)] public string AccountCode { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)] public string AccountNumber { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)] public string AccountName { get; set; }






        /// <summary>
        /// Only the reservation GUID is a column; the floor and unit ids and names that follow it
        /// are marked non-column.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string PropertyReservationIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public int PropertyFloorId { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string PropertyFloorName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public int PropertyUnitId { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string PropertyUnitName { get; set; }

        /// <summary>
        /// Phone and Mobile carry no mapped column.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string Phone { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string Mobile { get; set; }

        /// <summary>
        /// The office id and OfficeName are columns, while OfficeCode between them is not.
        /// </summary>
        [DataMember(IsNullable = true)] public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string OfficeCode { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)] public string OfficeName { get; set; }


        [DataMember(IsNullable = true)] public int SalesDeskIdFK { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)] public string SalesDeskName { get; set; }
        [DataMember(IsNullable = true)] public int OrderSourceTypeIdFK { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string OrderSourceTypeName { get; set; }

        /// <summary>
        /// FloorId and TableOrRoomId are stored columns, separate from the non-column
        /// PropertyFloorId and PropertyUnitId above; the two sets are independent properties.
        /// </summary>
        [DataMember(IsNullable = true)] public int FloorId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string FloorName { get; set; }

        [DataMember(IsNullable = true)] public int TableOrRoomId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string TableOrRoomName { get; set; }

        /// <summary>
        /// QuantitySold is a decimal, so fractional quantities fit.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

        /// <summary>
        /// Items-level amounts make up the first of three total tiers; nothing in these properties
        /// computes one from another.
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

        /// <summary>
        /// Order-level amounts form the second tier and add customer discount and expenses fields
        /// that the item level lacks.
        /// </summary>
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

        /// <summary>
        /// Grand amounts form the third tier.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandDiscountAmount { get; set; }

        /// <summary>
        /// GrandTaxableSubTotal is decimal? while its neighbours are plain decimal, so only this
        /// amount can hold no value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? GrandTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal DeliveryCharges { get; set; }

        [DataMember(IsNullable = true)]
        public int ServiceChargesType { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ServiceCharges { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ServiceChargesTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal GrandTotal { get; set; }

        /// <summary>
        /// Tip and CostOfGoodsSold are separate columns outside the grand tier.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal Tip { get; set; }
        [DataMember(IsNullable = true)]
        public decimal CostOfGoodsSold { get; set; }

        /// <summary>
        /// OrderTypeIdFK is int?, unlike the office, desk, source, floor and table ids, and its
        /// name is stored in OrderTypeName.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? OrderTypeIdFK { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public string OrderTypeName { get; set; }



        /// <summary>
        /// These flags are nullable ints, not bools, so each has an empty state in addition to its
        /// numeric values.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? HasCustomizedDiscountRules { get; set; }

        [DataMember(IsNullable = true)]
        public int? HasCustomizedOrderTaxRules { get; set; }

        #region "Payments Transaction"

        /// <summary>
        /// PaymentModeIdFK and PaymentModeName hold a single payment mode pair per order row.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PaymentModeIdFK { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string PaymentModeName { get; set; }

        /// <summary>
        /// PaidSettled and UnpaidUnsettled are stored as two columns; neither is derived from
        /// GrandTotal in this class.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PaidSettled { get; set; }

        [DataMember(IsNullable = true)]
        public decimal UnpaidUnsettled { get; set; }


        /// <summary>
        /// TotalOfRcvdInstruments and ChangeReturnedAsCash are both kept as their own columns.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal TotalOfRcvdInstruments { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ChangeReturnedAsCash { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? RewardedLoyaltyPoints { get; set; }


        #endregion

        /// <summary>
        /// EntrySourceTypeId is an int while EntrySourceId is a GUID string, so the pair stores a
        /// type number and a GUID id side by side.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int EntrySourceTypeId { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string EntrySourceId { get; set; }


        /// <summary>
        /// The print and served flags are nullable ints rather than bools.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? IsKOTPrinted { get; set; }
        [DataMember(IsNullable = true)]
        public int? IsTempBillPrinted { get; set; }
        [DataMember(IsNullable = true)]
        public int? IsPickedOrDeliveredOrServed { get; set; }

        /// <summary>
        /// OrderByUserProfileIdFK is a GUID string, while CreatedBy and ModifiedBy below are int?
        /// ids, so these user references use different key types.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)] public string OrderByUserProfileIdFK { get; set; }
        /// <summary>
        /// Comments and PreparationInstructions allow up to 2000 characters each, the widest text
        /// columns in the class.
        /// </summary>
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2000, IsNullable = true)] public string Comments { get; set; }
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2000, IsNullable = true)] public string PreparationInstructions { get; set; }

        /// <summary>
        /// BusinessDay is a nullable DateTime separate from CreatedDate, so an order's business day
        /// is held independently of its creation time.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? BusinessDay { get; set; }

        /// <summary>
        /// CreatedDate is a non-nullable DateTime, so if it is never set it stays at
        /// DateTime.MinValue on the object.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// CreatedByName and ModifiedByName store the user's name in the row beside the int ids.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)] public string CreatedByName { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)] public string ModifiedByName { get; set; }


        #region "Status"
        /// <summary>
        /// Status and stage are two separate id and name pairs, so an order holds both at once.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int RestuOrderStatusIdFK { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string RestuOrderStatusName { get; set; }
        [DataMember(IsNullable = true)]
        public int RestuOrderStageIdFK { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)] public string RestuOrderStageName { get; set; }
        #endregion

        #region "rowsignature"
        //For SQLServer
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)] public byte[] RowCRC { get; set; }
        /// <summary>
        /// Of the three row-signature values only Ora_Rowscn carries Timestamp and
        /// ConcurrencyCheck; RowCRC and RowVersion are plain nullable columns.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        //For Oracle
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Number, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        #endregion


        #region "Delivery Statuses"

        /// <summary>
        /// Every address field in this region is a non-column property.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string PostalAddress { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string City { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string StateOrProvince { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string ZipCode { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryISOFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)] public string CountryName { get; set; }
        /// <summary>
        /// DeliveredByFullName is a stored column, unlike the address fields around it.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)] public string DeliveredByFullName { get; set; }
        /// <summary>
        /// This RestuOrderIdFK is a non-column property distinct from the RestuOrderIdPK key,
        /// though both are strings.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string RestuOrderIdFK { get; set; }
        /// <summary>
        /// The department, assignment and departmental status properties are all non-column.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int RestuDepartmentIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime AssignedDateTime { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int AssignedBy { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AssignedByName { get; set; }

        /// <summary>
        /// CompletedBy, CompletedByName and CompletedDateTime are stored columns, so completion is
        /// recorded on the order row while assignment is not.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? CompletedBy { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public string CompletedByName { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? CompletedDateTime { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int DepartmentalStatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentalStatusName { get; set; }

        #endregion
    }
}

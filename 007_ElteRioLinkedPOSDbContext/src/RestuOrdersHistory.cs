/*
 * Maps one row of the RestuOrdersHistory table onto an object derived from DAOBase. Attributes on
 * each property give its column type, size, nullability and GUID format. Most properties are
 * stored columns: order ids, office, desk, floor and table, three groups of amounts, payment and
 * settlement figures, status flags, audit fields and row-versioning values. Properties flagged
 * IsColumn = false with IgnoreCRUD hold display names, contact text, address text and assignment
 * details that are not columns of this table. The class only holds data; it computes nothing and
 * keeps no totals consistent with one another.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// The table name comes from the Table attribute, not the class name. RestuOrderIdPK is a
    /// required GUID string, and MaxLength(36) fits the hyphenated form: 32 hex digits plus 4
    /// hyphens.
    /// </summary>
    [DataContract()]
    [Table("RestuOrdersHistory")]
    public class RestuOrdersHistory: DAOBase
    {
        //Columns
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string RestuOrderIdPK { set; get; }
        /// <summary>
        /// The column metadata marks this as non-nullable, as it does RestuOrderIdPK, but a C#
        /// string left unset is still null, so the attribute alone does not supply a value.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string CorrelationTokenId { set; get; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string EntityAction { set; get; }
        /// <summary>
        /// OrderNumber is a plain int, so the property cannot hold null even though the column
        /// metadata allows it, and a value never set reads as 0. The same holds for every
        /// non-nullable int and decimal below that is marked IsNullable = true.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OrderNumber { set; get; }


        [MaxLength(39)]
        [DataMember(DbType = enDbDataType.String, DbSize = 39, IsNullable = true)]
        public string InvoiceNumber { set; get; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ExternalInvoiceNumber { set; get; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string OrderReference { set; get; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { set; get; }
        /// <summary>
        /// AccountCode, AccountNumber, AccountName, Phone and Mobile are flagged IsColumn = false
        /// and IgnoreCRUD. Among the account fields, only AccountIdFK is declared as a column of
        /// this table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountCode { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountNumber { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Phone { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Mobile { set; get; }
        /// <summary>
        /// Each lookup id here and below (office, sales desk, order source type, order type,
        /// payment mode, status, stage) is stored as a column. Its matching ...Name property is
        /// flagged as not a column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { set; get; }

        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { set; get; }
        [DataMember(IsNullable = true)]
        public int OrderSourceTypeIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderSourceTypeName { set; get; }
        /// <summary>
        /// FloorName and TableOrRoomName are real columns, unlike the other ...Name properties, so
        /// these names are stored with the row beside FloorId and TableOrRoomId.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int FloorId { set; get; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string FloorName { set; get; }
        [DataMember(IsNullable = true)]
        public int TableOrRoomId { set; get; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string TableOrRoomName { set; get; }
        /// <summary>
        /// The amounts fall into Items, Order and Grand groups, each with at least a subtotal,
        /// discount, taxable subtotal, tax and total. The class derives none of them from the
        /// others.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { set; get; }
        [DataMember(IsNullable = true)]
        public decimal ItemsSubTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal ItemsDiscountAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal ItemsTaxableSubTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal ItemsTaxAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal ItemsTotal { set; get; }

        [DataMember(IsNullable = true)]
        public decimal OrderSubTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal OrderCustomerDiscountAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal OrderDiscountAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal OrderTaxableSubTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal OrderTaxAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal OrderExpensesAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal OrderTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal GrandSubTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal GrandDiscountAmount { set; get; }
        /// <summary>
        /// This is the only nullable decimal in the class, so an unknown GrandTaxableSubTotal stays
        /// null while every other amount defaults to 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? GrandTaxableSubTotal { set; get; }
        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { set; get; }
        [DataMember(IsNullable = true)]
        public decimal DeliveryCharges { set; get; }
        [DataMember(IsNullable = true)]
        public decimal GrandTotal { set; get; }

        [DataMember(IsNullable = true)]
        public decimal Tip { set; get; }
        [DataMember(IsNullable = true)]
        public decimal CostOfGoodsSold { set; get; }
        [DataMember(IsNullable = true)]
        public int? OrderTypeIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderTypeName { set; get; }
        /// <summary>
        /// These flags, and the print and served flags further down, are nullable ints rather than
        /// bools, so null stays distinct from 0. What other values mean is left to the code that
        /// writes them.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? HasCustomizedDiscountRules { set; get; }
        [DataMember(IsNullable = true)]
        public int? HasCustomizedOrderTaxRules { set; get; }

        [DataMember(IsNullable = true)]
        public int PaymentModeIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PaymentModeName { set; get; }

        /// <summary>
        /// The settlement figures are stored as given; nothing here checks that they add up to
        /// GrandTotal or to each other.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PaidSettled { set; get; }
        [DataMember(IsNullable = true)]
        public decimal UnpaidUnsettled { set; get; }
        [DataMember(IsNullable = true)]
        public decimal TotalOfRcvdInstruments { set; get; }
        [DataMember(IsNullable = true)]
        public decimal ChangeReturnedAsCash { set; get; }

        [DataMember(IsNullable = true)]
        public int EntrySourceTypeId { set; get; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string EntrySourceId { set; get; }


        [DataMember(IsNullable = true)]
        public int? IsKOTPrinted { set; get; }
        [DataMember(IsNullable = true)]
        public int? IsTempBillPrinted { set; get; }
        [DataMember(IsNullable = true)]
        public int? IsPickedOrDeliveredOrServed { set; get; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string OrderByUserProfileIdFK { set; get; }

        /// <summary>
        /// Comments and PreparationInstructions each allow up to 2000 characters, the largest
        /// string size in this class.
        /// </summary>
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true)]
        public string Comments { set; get; }

        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true)]
        public string PreparationInstructions { set; get; }
        /// <summary>
        /// BusinessDay is a separate, nullable date, so the day an order counts toward need not
        /// match CreatedDate.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? BusinessDay { get; set; }
        /// <summary>
        /// CreatedDate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue,
        /// whereas ModifiedDate stays null until it is set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { set; get; }
        [DataMember(IsNullable = true)]
        public int? CreatedBy { set; get; }
        /// <summary>
        /// CreatedBy and ModifiedBy are stored as nullable int ids; the ...Name counterparts are
        /// flagged as not columns.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CreatedByName
        {
            set; get;
        }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { set; get; }
        [DataMember(IsNullable = true)]
        public int? ModifiedBy { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ModifiedByName
        {
            set; get;
        }

        [DataMember(IsNullable = true)]
        public int RestuOrderStatusIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string RestuOrderStatusName { set; get; }

        [DataMember(IsNullable = true)]
        public int RestuOrderStageIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string RestuOrderStageName { set; get; }

        /// <summary>
        /// RowCRC holds up to 128 bytes and RowVersion a single nullable byte (0 to 255). The class
        /// neither computes nor checks either value.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Bytes, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC {set;get;}
        [DataMember(IsNullable = true)]
        public byte? RowVersion {set;get;}
        /// <summary>
        /// Ora_Rowscn is the only property marked Timestamp and ConcurrencyCheck with DbType
        /// Timestamp, which makes it the row's concurrency value in the column metadata.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public Byte[] Ora_Rowscn { set; get; }

        /// <summary>
        /// The address fields from here through CountryName are flagged as not columns, so they
        /// hold values only when something sets them on the object.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PostalAddress { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string City { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StateOrProvince { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ZipCode { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryISOFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryName { set; get; }


        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string DeliveredByFullName { set; get; }

        /// <summary>
        /// From here to the end, every property is flagged IsColumn = false and IgnoreCRUD, holding
        /// assignment and completion details. RestuOrderIdFK here is a separate non-column string,
        /// not RestuOrderIdPK. AssignedDateTime is non-nullable and reads DateTime.MinValue when
        /// unset, while CompletedDateTime and CompletedBy stay null.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string RestuOrderIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int RestuDepartmentIdFK { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime AssignedDateTime { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int AssignedBy { set; get; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AssignedByName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? CompletedBy { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CompletedByName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public DateTime? CompletedDateTime { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int DepartmentalStatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DepartmentalStatusName { get; set; }
    }
}

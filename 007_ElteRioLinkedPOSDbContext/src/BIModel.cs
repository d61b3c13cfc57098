/*
 * Declares entity classes that map rows of database tables onto properties through attributes:
 * system jobs, item codes and suppliers, reservation and property taxes, unit charges, purchase
 * auto-orders with their items, and a creation-mode list. Each class derives from DAOBase. Key
 * marks the key columns and MaxLength caps text lengths. DataMember or DataMemberGuid describe
 * storage through DbType, DbSize, IsNullable and IsPrimaryKey. Many integer or GUID columns ending
 * in IdFK are paired with string properties marked IgnoreCRUD and IsColumn = false, which are
 * flagged as not being table columns. The classes only hold data; the two constructors set a
 * starting key value and are the only code beyond property declarations.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Row of the SystemJobs table: an integer key, an execution type id, a nature type id, a
    /// schedule and audit fields. The schedule is spread over integer columns for even and odd
    /// weeks, weeks one to five of a month and each weekday. Each weekday also has a TimeOn string
    /// of up to 50 characters.
    /// </summary>
    [DataContract]
    [Table( "SystemJobs" )]
    public class SystemJobs : DAOBase
    {
        [Key]
        [DataMember( IsNullable = false )]
        public Int32 SystemJobIdPK { get; set; }

        [MaxLength( 100 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 100, IsNullable = true )]
        public String SystemJobName { get; set; }

        [DataMember( IsNullable = false )]
        public Int32 JobExecTypeIdFK { get; set; }

        /// <summary>
        /// IgnoreCRUD together with IsColumn = false flags this as a non-column companion of
        /// JobExecTypeIdFK. Most Name-suffixed properties below follow the same pattern beside the
        /// integer column they are named after.
        /// </summary>
        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String JobExecTypeName { get; set; }

        [DataMember( IsNullable = false )]
        public Int32 NatureofSystemJobTypeIdFK { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String NatureofSystemJobTypeName { get; set; }

        /// <summary>
        /// The property type is Int32, not Int32?, so in code an unset value reads as 0 even though
        /// the column is declared nullable. The same holds for every schedule integer below.
        /// </summary>
        [DataMember( IsNullable = true )]
        public Int32 EvenWeeks { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String EvenWeeksName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 OddWeeks { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String OddWeeksName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekOneOfMonth { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekOneOfMonthName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekTwoOfMonth { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekTwoOfMonthName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekThreeOfMonth { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekThreeOfMonthName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekFourOfMonth { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekFourOfMonthName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekFiveOfMonth { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekFiveOfMonthName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDayMonday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDayMondayName { get; set; }

        /// <summary>
        /// The weekday time is kept as text of at most 50 characters, not as a time type, and this
        /// class does not check its format.
        /// </summary>
        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnMonday { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDayTuesday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDayTuesdayName { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnTuesday { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDayWednesday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDayWednesdayName { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnWednesday { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDayThursday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDayThursdayName { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnThursday { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDayFriday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDayFridayName { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnFriday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public Int32 TimeOnFridayName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDaySaturday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDaySaturdayName { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnSaturday { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 WeekDaySunday { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String WeekDaySundayName { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String TimeOnSunday { get; set; }

        /// <summary>
        /// DbType is Text with no DbSize, unlike the String columns, so no length is set for the
        /// definition here.
        /// </summary>
        [DataMember( DbType = enDbDataType.Text, IsNullable = true )]
        public String SystemJobDefinition { get; set; }

        /// <summary>
        /// CreatedOnDateTime and ModifiedOnDateTime are plain DateTime, so when unset they hold
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember( IsNullable = true )]
        public DateTime CreatedOnDateTime { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 CreatedByUserId { get; set; }

        [MaxLength( 255 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 255, IsNullable = true )]
        public String CreatedByUserName { get; set; }

        [DataMember( IsNullable = true )]
        public DateTime ModifiedOnDateTime { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 ModifiedByUserId { get; set; }

        [MaxLength( 255 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 255, IsNullable = true )]
        public String ModifiedByUserName { get; set; }

        /// <summary>
        /// LastExecutedOnDateTime is the only DateTime? in this class, so it alone can hold null in
        /// code.
        /// </summary>
        [DataMember( IsNullable = true )]
        public DateTime? LastExecutedOnDateTime { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 SystemJobStatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember( IsColumn = false )]
        public String SystemJobStatusName { get; set; }
    }

    [DataContract]
    [Table( "ItemCodes" )]
    public partial class ItemCodes : DAOBase
    {
        /// <summary>
        /// ItemCodes rows are keyed by the pair ItemIdFK plus ItemCode. One item can therefore
        /// carry several codes, but a given code only once per item. MaxLength 36 matches the
        /// hyphenated text form of a GUID.
        /// </summary>
        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsPrimaryKey = true )]
        public String ItemIdFK { get; set; }

        /// <summary>
        /// Column Order = 2 places ItemCode second in the composite key; ItemIdFK has no Column
        /// order of its own.
        /// </summary>
        [Key]
        [Column( Order = 2 )]
        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsPrimaryKey = true )]
        public String ItemCode { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 ItemCodeType { get; set; }
    }

    [DataContract]
    [Table( "ItemSuppliers" )]
    public partial class ItemSuppliers : DAOBase
    {
        /// <summary>
        /// Links an item to a supplier account. The GUID-string pair ItemIdFK and AccountIdFK is
        /// the composite key, so each item–account pair appears at most once.
        /// </summary>
        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsPrimaryKey = true )]
        public String ItemIdFK { get; set; }

        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsPrimaryKey = true )]
        public String AccountIdFK { get; set; }

        /// <summary>
        /// IsDefault is an integer, not a bool. Nothing in this class limits it to 0 or 1, or to
        /// one default per item.
        /// </summary>
        [DataMember( IsNullable = true )]
        public Int32 IsDefault { get; set; }

        /// <summary>
        /// AccountNumber, AccountCode and AccountName are non-column fields describing the account
        /// named by AccountIdFK.
        /// </summary>
        [IgnoreCRUD]
        [DataMember( IsColumn = false )]
        public String AccountNumber { get; set; }

        [IgnoreCRUD]
        [DataMember( IsColumn = false )]
        public String AccountCode { get; set; }

        [IgnoreCRUD]
        [DataMember( IsColumn = false )]
        public String AccountName { get; set; }
    }

    /// <summary>
    /// Tax amount per reservation bill and tax definition. Three properties carry Key, mixing two
    /// GUID strings with an integer tax definition id.
    /// </summary>
    [DataContract]
    [Table( "PropertyReservationBillTaxes" )]
    public class PropertyReservationBillTaxes : DAOBase
    {
        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsNullable = false )]
        public String PropertyReservationIdFK { get; set; }

        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsPrimaryKey = true )]
        public String PropertyReservationBillingIdFK { get; set; }

        [Key]
        public Int32 TaxDefinitionIdFK { get; set; }

        [IgnoreCRUD]
        [MaxLength( 100 )]
        [DataMember( IsColumn = false )]
        public String TaxDefinitionName { get; set; }

        /// <summary>
        /// TaxAmount is a required decimal. The account id and name after it are non-column fields,
        /// unlike the stored AccountIdFK key of ItemSuppliers.
        /// </summary>
        [DataMember( IsNullable = false )]
        public decimal TaxAmount { get; set; }

        [IgnoreCRUD]
        [MaxLength( 36 )]
        [DataMember( IsColumn = false )]
        public String AccountIdFK { get; set; }

        [IgnoreCRUD]
        [MaxLength( 255 )]
        [DataMember( IsColumn = false )]
        public String AccountName { get; set; }
    }

    /// <summary>
    /// Link table with no data beyond its keys: each row pairs one integer service id with one
    /// integer tax definition id.
    /// </summary>
    [DataContract]
    [Table( "PropertyServiceTaxes" )]
    public class PropertyServiceTaxes : DAOBase
    {
        [Key]
        [DataMember( IsPrimaryKey = true )]
        public Int32 PropertyServiceIdFK { get; set; }

        [Key]
        [DataMember( IsPrimaryKey = true )]
        public Int32 TaxDefinitionIdFK { get; set; }
    }

    /// <summary>
    /// Links a property definition to a tax definition through two integer Key properties that have
    /// no DataMember attribute.
    /// </summary>
    [DataContract]
    [Table( "PropertyUnitTaxes" )]
    public class PropertyUnitTaxes : DAOBase
    {
        [Key]
        public Int32 PropertyDefinitionIdFK { get; set; }

        [Key]
        public Int32 TaxDefinitionIdFK { get; set; }

        public PropertyUnitTaxes()
        {
            // A new instance starts with -1 instead of 0, so it keeps -1 until the caller assigns
            // a property definition. TaxDefinitionIdFK is left at the default 0.
            this.PropertyDefinitionIdFK = -1;
        }
    }

    /// <summary>
    /// Charge per property definition and Night label. The decimal Charges and integer DisplayOrder
    /// are both declared non-nullable.
    /// </summary>
    [DataContract]
    [Table( "PropertyUnitCharges" )]
    public class PropertyUnitCharges : DAOBase
    {
        [Key]
        public Int32 PropertyDefinitionIdFK { get; set; }

        /// <summary>
        /// Night is a text key of up to 50 characters, stored as a string rather than a number or
        /// date.
        /// </summary>
        [Key]
        [MaxLength( 50 )]
        public String Night { get; set; }

        [DataMember( IsNullable = false )]
        public decimal Charges { get; set; }

        [DataMember( IsNullable = false )]
        public Int32 DisplayOrder { get; set; }

        public PropertyUnitCharges()
        {
            // As in PropertyUnitTaxes, the property definition id starts at -1 rather than 0 until
            // assigned.
            this.PropertyDefinitionIdFK = -1;
        }
    }

    [DataContract]
    [Table( "PurchaseAutoOrders" )]
    public partial class PurchaseAutoOrders : DAOBase
    {
        /// <summary>
        /// Purchase auto-order header keyed by a GUID string. It also has a separate integer
        /// PurchaseAutoOrderNumber, a text ReferenceNumber, a supplier account, planning parameters
        /// and audit fields. PurchaseAutoOrderItems holds a PurchaseAutoOrderIdFK in the same
        /// 36-character GUID form.
        /// </summary>
        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsPrimaryKey = true )]
        public String PurchaseAutoOrderIdPK { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 PurchaseAutoOrderNumber { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String ReferenceNumber { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 DepartmentIdFK { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 SectionIdFK { get; set; }

        /// <summary>
        /// Required GUID string of the supplier account. The three non-column fields below carry
        /// that account's number, name and ordering email.
        /// </summary>
        [MaxLength( 36 )]
        [DataMemberGuid( IsNullable = false )]
        public String SupplierAccountIdPK { get; set; }

        [IgnoreCRUD]
        [MaxLength( 50 )]
        [DataMember( IsColumn = false )]
        public String SupplierAccountNumber { get; set; }

        [IgnoreCRUD]
        [MaxLength( 255 )]
        [DataMember( IsColumn = false )]
        public String SupplierAccountName { get; set; }

        [IgnoreCRUD]
        [MaxLength( 255 )]
        [DataMember( IsColumn = false )]
        public String OrderingEmail { get; set; }

        /// <summary>
        /// LeadTime, PeriodToCover and PeriodToAdjust are plain integers with no unit stated in
        /// this class, and Coefficient is a decimal.
        /// </summary>
        [DataMember( IsNullable = true )]
        public Int32 LeadTime { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 PeriodToCover { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 PeriodToAdjust { get; set; }

        [DataMember( IsNullable = true )]
        public decimal Coefficient { get; set; }

        /// <summary>
        /// OrderWeek and OrderDayOrWeek are free text of up to 50 characters each, while
        /// OrderSchedule below allows up to 1000.
        /// </summary>
        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String OrderWeek { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = true )]
        public String OrderDayOrWeek { get; set; }

        [DataMember( IsNullable = true )]
        public DateTime CreatedOnDateTime { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 CreatedByUserId { get; set; }

        [MaxLength( 255 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 255, IsNullable = true )]
        public String CreatedByUserName { get; set; }

        [DataMember( IsNullable = true )]
        public DateTime ModifiedOnDateTime { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 ModifiedByUserId { get; set; }

        [MaxLength( 255 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 255, IsNullable = true )]
        public String ModifiedByUserName { get; set; }

        /// <summary>
        /// CreationModeIdFK pairs with the non-column CreationModeName. LSTCreationModeMode below
        /// has a CreationModeIdPK and CreationModeName of matching names.
        /// </summary>
        [DataMember( IsNullable = true )]
        public Int32 CreationModeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember( IsColumn = false )]
        public String CreationModeName { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 PurchaseAutoOrderStatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember( IsColumn = false )]
        public String PurchaseAutoOrderStatusName { get; set; }

        [MaxLength( 1000 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 1000, IsNullable = true )]
        public String OrderSchedule { get; set; }
    }

    [DataContract]
    [Table( "PurchaseAutoOrderItems" )]
    public partial class PurchaseAutoOrderItems : DAOBase
    {
        /// <summary>
        /// One line of a purchase auto-order, keyed by its own GUID string and tied to the header
        /// by the required PurchaseAutoOrderIdFK. SerialNumber is an integer with no uniqueness
        /// rule in this class.
        /// </summary>
        [Key]
        [MaxLength( 36 )]
        [DataMemberGuid( IsPrimaryKey = true )]
        public String PurchaseAutoOrderItemIdPK { get; set; }

        [MaxLength( 36 )]
        [DataMemberGuid( IsNullable = false )]
        public String PurchaseAutoOrderIdFK { get; set; }

        [DataMember( IsNullable = true )]
        public Int32 SerialNumber { get; set; }

        /// <summary>
        /// ItemIdFK is nullable, unlike the header link. The six non-column fields after it carry
        /// the item's codes and name and the department and section codes.
        /// </summary>
        [MaxLength( 36 )]
        [DataMemberGuid( IsNullable = true )]
        public String ItemIdFK { get; set; }

        [IgnoreCRUD]
        [MaxLength( 50 )]
        [DataMember( IsColumn = false )]
        public String ItemCode { get; set; }

        [IgnoreCRUD]
        [MaxLength( 255 )]
        [DataMember( IsColumn = false )]
        public String InternalItemCode { get; set; }

        [IgnoreCRUD]
        [MaxLength( 255 )]
        [DataMember( IsColumn = false )]
        public String InternationalItemCode { get; set; }

        [IgnoreCRUD]
        [MaxLength( 255 )]
        [DataMember( IsColumn = false )]
        public String ItemName { get; set; }

        [IgnoreCRUD]
        [MaxLength( 50 )]
        [DataMember( IsColumn = false )]
        public String DepartmentCode { get; set; }

        [IgnoreCRUD]
        [MaxLength( 50 )]
        [DataMember( IsColumn = false )]
        public String SectionCode { get; set; }

        /// <summary>
        /// All prices and quantities are decimal properties that are declared nullable but default
        /// to 0 in code. This class computes none of them and enforces no relation among stock,
        /// pending and proposed quantities.
        /// </summary>
        [DataMember( IsNullable = true )]
        public decimal PriceNetPerUnit { get; set; }

        [DataMember( IsNullable = true )]
        public decimal AverageSale { get; set; }

        [DataMember( IsNullable = true )]
        public decimal AverageSaleToAdjust { get; set; }

        [DataMember( IsNullable = true )]
        public decimal MinimumStock { get; set; }

        [DataMember( IsNullable = true )]
        public decimal AvailableStock { get; set; }

        [DataMember( IsNullable = true )]
        public decimal ComposedAvailableStock { get; set; }

        [DataMember( IsNullable = true )]
        public decimal UnitAvailableStock { get; set; }

        [DataMember( IsNullable = true )]
        public decimal DemandedPurchaseOrderQuantity { get; set; }

        [DataMember( IsNullable = true )]
        public decimal ReceivedGRNQuantity { get; set; }

        [DataMember( IsNullable = true )]
        public decimal PendingOrderQuantity { get; set; }

        [DataMember( IsNullable = true )]
        public decimal ProposedQuantity { get; set; }

        [DataMember( IsNullable = true )]
        public decimal IncrementSize { get; set; }

        [DataMember( IsNullable = true )]
        public decimal PendingQuantity { get; set; }
    }

    [DataContract]
    [Table( "LSTCreationModeMode" )]
    public partial class LSTCreationModeMode : DAOBase
    {
        /// <summary>
        /// Lookup list of creation modes: an integer key, a required text id of up to 50 characters
        /// and two optional names of up to 100 characters each.
        /// </summary>
        [Key]
        [DataMember( IsPrimaryKey = true )]
        public Int32 CreationModeIdPK { get; set; }

        [MaxLength( 50 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 50, IsNullable = false )]
        public String CreationModeTextId { get; set; }

        [MaxLength( 100 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 100, IsNullable = true )]
        public String CreationModeName { get; set; }

        [MaxLength( 100 )]
        [DataMember( DbType = enDbDataType.String, DbSize = 100, IsNullable = true )]
        public String CreationModeName2 { get; set; }
    }
}

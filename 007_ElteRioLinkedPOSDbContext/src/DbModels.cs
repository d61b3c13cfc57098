/*
 * Maps database tables to C# entity classes for the linked point-of-sale data context. Each class
 * names its table with a Table attribute and describes its columns through Key, MaxLength and
 * DataMember settings: type, size, nullability and key role. Properties flagged IsColumn = false
 * together with IgnoreCRUD are not table columns; they carry lookup text such as department,
 * office, account or status names beside the matching foreign-key id. All classes but one derive
 * from DAOBase, while the sync class implements ILinkedPOSDbEntity and keeps its own row-state and
 * fetch-time fields. The only executable code is that class's constructor, which stamps the fetch
 * time.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System.Xml.XPath;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.OrderRouting;
using System.Windows.Input;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("PurchaseAutoOrderStatus")]
    public partial class PurchaseAutoOrderStatus : DAOBase
    {
		
				//PK IDENTITY INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int PurchaseAutoOrderStatusIdPK { get; set; } 
				
				
				//NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
                public string PurchaseAutoOrderStatusTextId { get; set; }
                
                /// <summary>
                /// The text id is required (IsNullable false, 50 characters) while both names are
                /// optional 100-character columns, so a status row can be written with only its key
                /// and text id.
                /// </summary>
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string PurchaseAutoOrderStatusName { get; set; }
                
                /// <summary>
                /// Name2 has the same size and nullability as Name; they are independent columns
                /// and nothing here keeps them in step.
                /// </summary>
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string PurchaseAutoOrderStatusName2 { get; set; }
                
    }
    
    /// <summary>
    /// Mirrors the five required integer columns of ItemDeptSecCatSubCat and adds sync bookkeeping
    /// (record id, fetch time, SyncFlag, CREATEDON, LangISO) plus code and name strings for each
    /// level that are not columns. It implements ILinkedPOSDbEntity directly instead of deriving
    /// from DAOBase, so it declares EntityState itself.
    /// </summary>
    [DataContract()]
    [Table("ZSyncItemDeptSecCatSubCat")]
    public class ZSyncItemDeptSecCatSubCat : ILinkedPOSDbEntity
    {
		        /// <summary>
		        /// EntityState is neither a column nor part of CRUD, so it exists only in memory;
		        /// nothing in this class sets it.
		        /// </summary>
		        [IgnoreCRUD()]
				[DataMember(IsColumn = false)]
				public int EntityState { get; set; }
		
		        //PK STRING, CHAR, BINARY COLUMN(s)
                [Key(),MaxLength(36),DataMemberGuid(IsPrimaryKey = true)]
                public string SyncRecordIdPK { get; set; }
                
                /// <summary>
                /// FetchedOn is the second half of a composite key with SyncRecordIdPK, so one
                /// record id may appear once per distinct FetchedOn value. For example, the same
                /// SyncRecordIdPK fetched at 09:00 and again at 09:05 gives two separate keys
                /// rather than a duplicate.
                /// </summary>
                [Key(),DataMember(IsPrimaryKey = true)]
                public DateTime FetchedOn { get; set; } 
        
        //NON PK INT COLUMN(s)
                [DataMember(IsNullable = false)]
                public int SyncFlag { get; set; }
                
        //NON PK DATETIME COLUMN(s)
                [DataMember(IsNullable = true)]
                public DateTime CREATEDON { get; set; }	
                
		        /// <summary>
		        /// A two-character optional column typed AnsiString, unlike the String type used by
		        /// most text columns in this file.
		        /// </summary>
		        [MaxLength(2), DataMember(DbType = enDbDataType.AnsiString, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }

		        /// <summary>
		        /// Like EntityState, ExistingRow is held only in memory; nothing in this class
		        /// reads or writes it.
		        /// </summary>
		        [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        /// <summary>
        /// Sets the fetch-time half of the key as soon as the object is built, so a new instance
        /// never carries a default DateTime key part.
        /// </summary>
        public ZSyncItemDeptSecCatSubCat()
        {
			
                // DateTime.Now is local time taken at construction, not at save. An object built
                // at 10:00 and saved at 10:03 keeps 10:00, and overwriting FetchedOn before saving
                // changes the row's key.
                FetchedOn = DateTime.Now; 
        }

        /// <summary>
        /// Here ItemDeptSecCatSubCatPK is a plain required column, not a key, so one link-row id
        /// can recur across several sync rows that differ in SyncRecordIdPK or FetchedOn.
        /// </summary>
        [DataMember(IsNullable = false)]
		public int ItemDeptSecCatSubCatPK { get; set; }
		/// <summary>
		/// The four foreign-key ids name the department, section, category and subcategory of one
		/// link row; each is required.
		/// </summary>
		[DataMember(IsNullable = false)]
		public int DepartmentIdFK { get; set; }
		[DataMember(IsNullable = false)]
		public int SectionIdFK { get; set; }
		[DataMember(IsNullable = false)]
		public int CategoryIdFK { get; set; }
		[DataMember(IsNullable = false)]
		public int SubCategoryIdFK { get; set; }
		/// <summary>
		/// SubCategoryCodeId is stored as its own required integer beside SubCategoryIdFK; nothing
		/// here derives one from the other.
		/// </summary>
		[DataMember(IsNullable = false)]
		public int SubCategoryCodeId { get; set; }
		/// <summary>
		/// These code and name pairs for each level are excluded from CRUD and are not columns, so
		/// any values set on them are lost when the row is stored and reloaded.
		/// </summary>
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string DepartmentCode { get; set; }
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string DepartmentName { get; set; }
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string SectionCode { get; set; }
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string SectionName { get; set; }
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string CategoryCode { get; set; }
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string CategoryName { get; set; }
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string SubCategoryCode { get; set; }
		/// <summary>
		/// Last of the lookup-text fields; it pairs with SubCategoryIdFK and SubCategoryCodeId
		/// above.
		/// </summary>
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public string SubCategoryName { get; set; }
    }
    
    [DataContract()]
    [Table("ItemSections")]
    public partial class ItemSections : DAOBase
    {
		
				//PK IDENTITY INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int SectionIdPK { get; set; } 
				
				
				//NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(16), DataMember(DbType = enDbDataType.String, DbSize = 16, IsNullable = true)]
                public string SectionCode { get; set; }
                
                /// <summary>
                /// Unlike PurchaseAutoOrderStatus, the text id here is optional while the name is
                /// required, so inserts need SectionName but may omit SectionTextId.
                /// </summary>
                [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
                public string SectionTextId { get; set; }
                
                /// <summary>
                /// The only required text column in ItemSections; SectionCode, SectionTextId and
                /// SectionName2 may all be null.
                /// </summary>
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
                public string SectionName { get; set; }
                
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string SectionName2 { get; set; }
                
        
        //NON PK INT COLUMN(s)
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public int DepartmentIdFK { get; set; }
                
                
                /// <summary>
                /// DepartmentIdFK above and these department fields are all non-columns, so a
                /// section's department is not written through this class; ItemDeptSecCatSubCat is
                /// where DepartmentIdFK and SectionIdFK sit together as columns.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string DepartmentCode { get; set; }
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string DepartmentName { get; set; }
                
                /// <summary>
                /// OfficeIdFK is a stored column while OfficeName beside it is not, following the
                /// id-plus-lookup-text pattern used throughout the file.
                /// </summary>
                [DataMember(IsNullable = true)]
                public int OfficeIdFK { get; set; }
                
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string OfficeName { get; set; }
                
                /// <summary>
                /// Same pattern for status: the id is stored and StatusName below is in-memory text
                /// only.
                /// </summary>
                [DataMember(IsNullable = true)]
                public int StatusIdFK { get; set; }
                
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string StatusName { get; set; }
                
    }
    
    [DataContract()]
    [Table("ItemDepartments")]
    public partial class ItemDepartments : DAOBase
    {
		
				//PK IDENTITY INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int DepartmentIdPK { get; set; } 
				
				
				//NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(16), DataMember(DbType = enDbDataType.String, DbSize = 16, IsNullable = true)]
                public string DepartmentCode { get; set; }
                
                /// <summary>
                /// Optional 50-character text id; the department code above is limited to 16
                /// characters.
                /// </summary>
                [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
                public string DepartmentTextId { get; set; }
                
                /// <summary>
                /// DepartmentName is the one required text column of ItemDepartments.
                /// </summary>
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
                public string DepartmentName { get; set; }
                
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string DepartmentName2 { get; set; }
                
                
        
        //NON PK INT COLUMN(s)
                [DataMember(IsNullable = true)]
                public int OrderId { get; set; }
                
                /// <summary>
                /// OrderId above and OfficeIdFK are both stored integer columns, unlike the
                /// department link in ItemSections.
                /// </summary>
                [DataMember(IsNullable = true)]
                public int OfficeIdFK { get; set; }
                
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string OfficeName { get; set; }
                
                [DataMember(IsNullable = true)]
                public int StatusIdFK { get; set; }
                
                
                /// <summary>
                /// After StatusName, DepartmentSettings is typed Clob with no DbSize, so unlike the
                /// other string columns it has no declared length limit.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string StatusName { get; set; }
                
        
        //NON PK STRING, CHAR, BINARY COLUMN(s)
                [DataMember(DbType = enDbDataType.Clob, IsNullable = true)]
                public string DepartmentSettings { get; set; }
                
    }
    
    /// <summary>
    /// Each row ties one department, section, category and subcategory together under its own
    /// integer key; all five data columns are required, and ZSyncItemDeptSecCatSubCat repeats the
    /// same set.
    /// </summary>
    [DataContract()]
    [Table("ItemDeptSecCatSubCat")]
    public class ItemDeptSecCatSubCat : DAOBase
    {
		
				//PK IDENTITY INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int ItemDeptSecCatSubCatPK { get; set; } 
				
        
        //NON PK INT COLUMN(s)
                [DataMember(IsNullable = false)]
                public int DepartmentIdFK { get; set; }
                
                [DataMember(IsNullable = false)]
                public int SectionIdFK { get; set; }
                
                [DataMember(IsNullable = false)]
                public int CategoryIdFK { get; set; }
                
                [DataMember(IsNullable = false)]
                public int SubCategoryIdFK { get; set; }
                
                /// <summary>
                /// Stored next to SubCategoryIdFK as a separate required value.
                /// </summary>
                [DataMember(IsNullable = false)]
                public int SubCategoryCodeId { get; set; }
                
    }
    
    [DataContract()]
    [Table("LSTPropertyServiceFrequencies")]
    public partial class LSTPropertyServiceFrequencies : DAOBase
    {
		
				//PK IDENTITY INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int PropertyServiceFrequencyIdPK { get; set; } 
				
				
				//NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
                public string PropertyServiceFrequencyTextId { get; set; }
                
                /// <summary>
                /// The key, text id and both names make up the whole row; PropertyServices refers
                /// to this key through PropertyServiceFrequencyIdFK.
                /// </summary>
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string PropertyServiceFrequencyName { get; set; }
                
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string PropertyServiceFrequencyName2 { get; set; }
                
    }
    
    [DataContract()]
    [Table("PropertyReservations")]
    public partial class PropertyReservations : DAOBase
    {
		
				//PK STRING, CHAR, BINARY COLUMN(s)
				[Key(),MaxLength(36),DataMemberGuid(IsPrimaryKey = true)]
				public string PropertyReservationIdPK { get; set; } 
				

                //NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(39), DataMember(DbType = enDbDataType.String, DbSize = 39, IsNullable = true)]
                public string InvoiceNumber { get; set; }
                
                /// <summary>
                /// ReservationReference is required text, separate from both the GUID-string key
                /// above and the integer ReservationNumber below.
                /// </summary>
                [MaxLength(50), DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
                public string ReservationReference { get; set; }
                
                /// <summary>
                /// Kept as a 36-character string flagged DataMemberGuid, the length of a GUID in
                /// text form: 32 hex digits plus 4 hyphens.
                /// </summary>
                [MaxLength(36), DataMemberGuid(IsNullable = false)]
                public string AccountIdFK { get; set; }
                
                /// <summary>
                /// AccountCode, AccountNumber, AccountName, Phone and Mobile are non-column text
                /// for the account named by AccountIdFK; they are not saved with the reservation.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string AccountCode { get; set; }
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string AccountNumber { get; set; }
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string AccountName { get; set; }
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string Phone { get; set; }
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string Mobile { get; set; }
                
                
                /// <summary>
                /// OfficeName and SalesDeskName are lookup text for OfficeIdFK and SalesDeskIdFK
                /// and are not stored.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string OfficeName { get; set; }
                
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string SalesDeskName { get; set; }
                
                
                /// <summary>
                /// Unlike the office and desk names, the floor and unit names are stored columns,
                /// kept beside the integer PropertyFloorId and PropertyUnitId.
                /// </summary>
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string PropertyFloorName { get; set; }
                
                
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
                public string PropertyUnitName { get; set; }
                
                
                [MaxLength(1000), DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
                public string Comments { get; set; }
                
                
                /// <summary>
                /// CreatedByName and ModifiedByName are non-column text for the nullable CreatedBy
                /// and ModifiedBy ids below.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string CreatedByName { get; set; }
                
                
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string ModifiedByName { get; set; }
                
                
                /// <summary>
                /// Display text for the required PropertyReservationStatusIdFK; not stored.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string PropertyReservationStatusName { get; set; }
                
                
                /// <summary>
                /// Optional binary column of up to 128 bytes; nothing in this class computes or
                /// checks it.
                /// </summary>
                [MaxLength(128), DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
                public byte[] RowCRC { get; set; }
                
                
        
        //NON PK INT COLUMN(s)
                [DataMember(IsNullable = true)]
                public int? OrderTypeIdFK { get; set; }
                
                /// <summary>
                /// A required integer number, distinct from the GUID-string key and the
                /// ReservationReference text.
                /// </summary>
                [DataMember(IsNullable = false)]
                public int ReservationNumber { get; set; }
                
                [DataMember(IsNullable = false)]
                public int OfficeIdFK { get; set; }
                
                
                [DataMember(IsNullable = false)]
                public int SalesDeskIdFK { get; set; }
                
                
                [DataMember(IsNullable = false)]
                public int PropertyFloorId { get; set; }
                
                
                [DataMember(IsNullable = false)]
                public int PropertyUnitId { get; set; }
                
                
                [DataMember(IsNullable = false)]
                public int GuestCountAdults { get; set; }
                
                [DataMember(IsNullable = false)]
                public int GuestCountChildren { get; set; }
                
                
                /// <summary>
                /// These flags are nullable ints, so null is distinct from 0 when read back.
                /// </summary>
                [DataMember(IsNullable = true)]
                public int? HasCustomizedDiscountRules { get; set; }
                
                [DataMember(IsNullable = true)]
                public int? HasCustomizedOrderTaxRules { get; set; }
                
                
                [DataMember(IsNullable = true)]
                public int? CreatedBy { get; set; }
                
                [DataMember(IsNullable = true)]
                public int? ModifiedBy { get; set; }
                
                
                /// <summary>
                /// Required status id; its name is only carried in memory through
                /// PropertyReservationStatusName.
                /// </summary>
                [DataMember(IsNullable = false)]
                public int PropertyReservationStatusIdFK { get; set; }
                
                /// <summary>
                /// RowVersion is a single nullable byte, separate from RowCRC and from the
                /// Ora_Rowscn concurrency column at the end of the class.
                /// </summary>
                [DataMember(IsNullable = true)]
                public byte? RowVersion { get; set; }
                
        
        //NON PK DECIMAL COLUMN(s)
	                [DataMember(IsNullable = false)]
                public decimal ChargesPerNight { get; set; }
                
                /// <summary>
                /// The Grand* amounts are each stored separately; nothing in this class computes
                /// one from another, so keeping them consistent is left to the code that sets them.
                /// </summary>
                [DataMember(IsNullable = false)]
                public decimal GrandSubTotal { get; set; }
                
                [DataMember(IsNullable = false)]
                public decimal GrandDiscountAmount { get; set; }
                
                [DataMember(IsNullable = false)]
                public decimal GrandTaxableSubTotal { get; set; }
                
                [DataMember(IsNullable = false)]
                public decimal GrandTaxAmount { get; set; }
                
                [DataMember(IsNullable = false)]
                public decimal GrandExpensesAmount { get; set; }
                
                [DataMember(IsNullable = false)]
                public decimal ServiceCharges { get; set; }
                
                /// <summary>
                /// Tip is decimal?, so null and 0 stay distinct, while ServiceCharges above is a
                /// required plain decimal.
                /// </summary>
                [DataMember(IsNullable = true)]
                public decimal? Tip { get; set; }
                
                [DataMember(IsNullable = false)]
                public decimal GrandTotal { get; set; }
                
                [DataMember(IsNullable = true)]
                public decimal PaidSettled { get; set; }
                
                [DataMember(IsNullable = true)]
                public decimal UnpaidUnsettled { get; set; }
                
                /// <summary>
                /// RewardedLoyaltyPoints is decimal?, so fractional values and null can both be
                /// stored.
                /// </summary>
                [DataMember(IsNullable = true)]
                public decimal? RewardedLoyaltyPoints { get; set; }
                
                
        
        //NON PK DATETIME COLUMN(s)
                [DataMember(IsNullable = false)]
                public DateTime ReservationDate { get; set; }
                
                /// <summary>
                /// Both ends of the stay are required; this class does not check that ReserveFrom
                /// comes before ReserveTo.
                /// </summary>
                [DataMember(IsNullable = false)]
                public DateTime ReserveFrom { get; set; }
                
                [DataMember(IsNullable = false)]
                public DateTime ReserveTo { get; set; }
                
                /// <summary>
                /// CreatedDate is required, while ModifiedDate below is nullable so a row never
                /// modified can hold null.
                /// </summary>
                [DataMember(IsNullable = false)]
                public DateTime CreatedDate { get; set; }
                
                /// <summary>
                /// After this, Ora_Rowscn is marked Timestamp and ConcurrencyCheck with the
                /// BinaryScn type, making it the row's concurrency marker rather than ordinary
                /// data.
                /// </summary>
                [DataMember(IsNullable = true)]
                public DateTime? ModifiedDate { get; set; }
                
                
        
        
        //ROWCRC/ROWVERSION COLUMNS
		        [Timestamp()]
				[ConcurrencyCheck()]
				[DataMember(DbType = enDbDataType.BinaryScn, IsNullable = true)]
				public byte[] Ora_Rowscn { get; set; }

    }
    
    /// <summary>
    /// Each payment row belongs to one reservation through the required PropertyReservationIdFK, a
    /// 36-character GUID string matching PropertyReservationIdPK; Amount, PaymentDate and
    /// PaymentMode are required.
    /// </summary>
    [DataContract()]
    [Table("PropertyReservationPayments")]
    public class PropertyReservationPayments : DAOBase
    {
		
				//PK STRING, CHAR, BINARY COLUMN(s)
				[Key(),MaxLength(36),DataMemberGuid(IsPrimaryKey = true)]
				public string PropertyReservationPaymentIdPK { get; set; } 
				

                //NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(36), DataMemberGuid(IsNullable = false)]
                public string PropertyReservationIdFK { get; set; }
                
                /// <summary>
                /// Optional 20-character AnsiString id stored with each payment.
                /// </summary>
                [MaxLength(20), DataMember(DbType = enDbDataType.AnsiString, DbSize = 20, IsNullable = true)]
                public string StartEndOfDayId { get; set; }
                
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
                public string Description { get; set; }
                
                
                /// <summary>
                /// Text for the integer PaymentMode below; not stored.
                /// </summary>
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string PaymentModeName { get; set; }
                
                
                [MaxLength(1000), DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
                public string Comments { get; set; }
                
                /// <summary>
                /// Optional GUID-string reference; a payment can be saved without it.
                /// </summary>
                [MaxLength(36), DataMemberGuid(IsNullable = true)]
                public string LedgerIdFK { get; set; }
                
                
        
        //NON PK INT COLUMN(s)
                
                
                [DataMember(IsNullable = false)]
                public int PaymentMode { get; set; }
                
                
        
        //NON PK DATETIME COLUMN(s)
                [DataMember(IsNullable = false)]
                public DateTime PaymentDate { get; set; }
                
        
        //NON PK DECIMAL COLUMN(s)
                [DataMember(IsNullable = false)]
                public decimal Amount { get; set; }
                
    }
    
    /// <summary>
    /// Billing lines for a reservation, linked through the required PropertyReservationIdFK; each
    /// line holds a required SerialNumber, BillingType, BillingDate and BillingAmount.
    /// </summary>
    [DataContract()]
    [Table("PropertyReservationBilling")]
    public class PropertyReservationBilling : DAOBase
    {
		
				//PK STRING, CHAR, BINARY COLUMN(s)
				[Key(),MaxLength(36),DataMemberGuid(IsPrimaryKey = true)]
				public string PropertyReservationBillingIdPK { get; set; } 
				

                //NON PK STRING, CHAR, BINARY COLUMN(s)
                [MaxLength(36), DataMemberGuid(IsNullable = false)]
                public string PropertyReservationIdFK { get; set; }
                
                /// <summary>
                /// Optional GUID-string link, unlike the required reservation link above.
                /// </summary>
                [MaxLength(36), DataMemberGuid(IsNullable = true)]
                public string PropertyBillingSourceIdFK { get; set; }
                
                [MaxLength(100), DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
                public string Description { get; set; }
                
                
                [MaxLength(1000), DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
                public string Comments { get; set; }
                
                
        
        //NON PK INT COLUMN(s)
                
                
                [DataMember(IsNullable = false)]
                public int SerialNumber { get; set; }
                
                [DataMember(IsNullable = false)]
                public int BillingType { get; set; }
                
                
        
        //NON PK DATETIME COLUMN(s)
                [DataMember(IsNullable = false)]
                public DateTime BillingDate { get; set; }
                
        
        //NON PK DECIMAL COLUMN(s)
                [DataMember(IsNullable = true)]
                public decimal ConfiguredBillingAmount { get; set; }
                
                /// <summary>
                /// BillingAmount is the only amount marked not nullable; the configured, discount,
                /// taxable, tax and net amounts are separate stored values, none computed here.
                /// </summary>
                [DataMember(IsNullable = false)]
                public decimal BillingAmount { get; set; }
                
                [DataMember(IsNullable = true)]
                public decimal DiscountAmount { get; set; }
                
                [DataMember(IsNullable = true)]
                public decimal TaxableBillingAmount { get; set; }
                
                [DataMember(IsNullable = true)]
                public decimal TaxAmount { get; set; }
                
                [DataMember(IsNullable = true)]
                public decimal NetBillingAmount { get; set; }
                
    }
    
    [DataContract()]
    [Table("PropertyServices")]
    public partial class PropertyServices : DAOBase
    {
		
				//PK INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int PropertyDefinitionIdFK { get; set; } 
				
		        /// <summary>
		        /// PropertyDefinitionIdFK and PropertyServiceName form a composite key, so a
		        /// property definition can hold each service name once. For example, definition 7
		        /// with two rows named Laundry would collide on the same key.
		        /// </summary>
		        [Key(),MaxLength(100),DataMember(DbType = enDbDataType.String, DbSize = 100, IsPrimaryKey = true)]
		        public string PropertyServiceName { get; set; }
		
                

                //NON PK STRING, CHAR, BINARY COLUMN(s)
                
                [IgnoreCRUD()]
		        [DataMember(IsColumn = false)]
                public string PropertyServiceFrequencyName { get; set; }
                
                
        
        //NON PK INT COLUMN(s)
                
                
                [DataMember(IsNullable = false)]
                public int PropertyServiceFrequencyIdFK { get; set; }
                
        
        //NON PK DECIMAL COLUMN(s)
                [DataMember(IsNullable = false)]
                public decimal PropertyServiceCharges { get; set; }
                
    }
    
    /// <summary>
    /// Only key columns: whether a row exists for a property definition and amenity name is all the
    /// table records.
    /// </summary>
    [DataContract()]
    [Table("PropertyAmenities")]
    public class PropertyAmenities : DAOBase
    {
		
				//PK INT COLUMN(s)
				[Key()]
				[DataMember(IsPrimaryKey = true)]
				public int PropertyDefinitionIdFK { get; set; } 
				
		        /// <summary>
		        /// Second half of the composite key, up to 100 characters, so each amenity name
		        /// appears once per property definition.
		        /// </summary>
		        [Key(),MaxLength(100),DataMember(DbType = enDbDataType.String, DbSize = 100, IsPrimaryKey = true)]
		        public string PropertyAmenityName { get; set; }
		
    }
}

/*
 * Declares three table entities that share the same leading block: a string SyncRecordIdPK and a
 * DateTime FetchedOn that are both marked as keys, a required SyncFlag, CREATEDON, a two-character
 * LangISO, and the non-column EntityState and ExistingRow. Every constructor stamps FetchedOn from
 * the local clock, so each new object gets that key part without the caller setting it. After the
 * block, ZSyncLSTPropertyValues and ZSyncLSTProperties add property-name fields, and
 * ZSyncBankAccounts repeats the BankAccounts columns. These classes implement ILinkedPOSDbEntity
 * instead of deriving from DAOBase.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncLSTPropertyValues")]
    public class ZSyncLSTPropertyValues : ILinkedPOSDbEntity
    {
        /// <summary>
        /// Flagged IsColumn = false with IgnoreCRUDAttribute, so it sits beside the table columns
        /// rather than among them. ExistingRow is flagged the same way.
        /// </summary>
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }
        //Columns Starts from Here..
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }
        /// <summary>
        /// Together with SyncRecordIdPK this forms a composite key, so the same SyncRecordIdPK can
        /// appear again as long as FetchedOn differs.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }
        /// <summary>
        /// The only field in the block declared IsNullable = false. As a non-nullable int it reads
        /// 0 until it is assigned.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.varchar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        public ZSyncLSTPropertyValues()
        {
            // DateTime.Now gives local time, not UTC, so the stored key value depends on the
            // machine's time zone. Assigning FetchedOn after construction overwrites this stamp.
            this.FetchedOn = System.DateTime.Now;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = false)]
        public string PropertyName { get; set; }

        /// <summary>
        /// Also marked [Key], next to SyncRecordIdPK and FetchedOn, and limited to 50 characters
        /// like PropertyName.
        /// </summary>
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = false)]
        public string PropertyValue { get; set; }

        /// <summary>
        /// Limited to three characters by both MaxLength and DbSize.
        /// </summary>
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 3, IsNullable = true)]
        public string PropertyCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string PropertyGroup { get; set; }

        /// <summary>
        /// A non-nullable int flagged IsNullable = true, so an unassigned value reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }

    }
    [DataContract]
    [Table("ZSyncLSTProperties")]
    public class ZSyncLSTProperties : ILinkedPOSDbEntity
    {
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }
        //Columns Starts from Here..
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }
        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.varchar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        public ZSyncLSTProperties()
        {
            // Uses the same local-time stamp as ZSyncLSTPropertyValues and sets this table's
            // FetchedOn key part at construction.
            this.FetchedOn = System.DateTime.Now;
        }
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = false)]
        public string PropertyName { get; set; }

        [DataMember(IsNullable = true)]
        public int DisplayOrder { get; set; }

    }
    [DataContract]
    [Table("ZSyncBankAccounts")]
    public class ZSyncBankAccounts : ILinkedPOSDbEntity
    {
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }
        //Columns Starts from Here..
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }
        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.varchar, DbSize = 2, IsNullable = true)]
        public string LangISO { get; set; }
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        /// <summary>
        /// Stamps FetchedOn with DateTime.Now, as the other two classes here do.
        /// </summary>
        public ZSyncBankAccounts()
        {
            this.FetchedOn = System.DateTime.Now;
        }

        /// <summary>
        /// Not a key in this class. Row identity comes from SyncRecordIdPK plus FetchedOn, so
        /// several rows may hold the same BankAccountIdPK, for example two fetches of one account
        /// taken at different times. It is required here (IsNullable = false), while the same-named
        /// field in BankAccounts is the primary key.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string BankAccountIdPK { get; set; }

        /// <summary>
        /// From here on the columns match BankAccounts name for name and size for size, so a size
        /// change in one class needs the same change in the other.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string IBAN { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string AccountTitle { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string BankName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string BranchCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string SWIFTCode { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 100, IsNullable = true)]
        public string BranchName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string BranchPhone { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string BranchFax { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 100, IsNullable = true)]
        public string BranchEmail { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 500, IsNullable = true)]
        public string BranchAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string City { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        /// <summary>
        /// As in BankAccounts, OfficeIdFK and StatusIdFK are plain ints, each followed by a name
        /// flagged as a non-column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

    }
}

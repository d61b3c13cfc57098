/*
 * Describes one fetched discount definition for the ZSyncDiscountDefinitions table: the sync
 * bookkeeping columns first, then the definition's own values. Rows are keyed by SyncRecordIdPK
 * plus FetchedOn, so the same definition id can be held several times, once per fetch. Several
 * integer ids travel with a text partner that is flagged as not being a column, such as
 * DiscountTypeIdFK with DiscountTypeName or OfficeIdFK with OfficeName.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncDiscountDefinitions")]
    public class ZSyncDiscountDefinitions : ILinkedPOSDbEntity
    {
        /// <summary>
        /// EntityState and ExistingRow are flagged IgnoreCRUD and IsColumn = false, so they live on
        /// the object without a matching table column.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }
        /// <summary>
        /// SyncRecordIdPK is a GUID-typed string capped at 36 characters, the length of a
        /// hyphenated GUID, and forms the key together with FetchedOn.
        /// </summary>
        [Key]
        [MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }
        [DataMember(IsNullable = false)]
        public int SyncFlag { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }
        [DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true), MaxLength(2)]
        public string LangISO { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }
        

        /// <summary>
        /// Stamps FetchedOn with local DateTime.Now, so a freshly built row already has its second
        /// key part; a later assignment replaces that value.
        /// </summary>
        public ZSyncDiscountDefinitions()
        {
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// DiscountDefinitionIdPK is required but is not part of the key, which lets repeated
        /// fetches of one definition sit side by side.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int DiscountDefinitionIdPK { get; set; }
        [DataMember(IsNullable = false)]
        public int DiscountTypeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string DiscountTypeName { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false), MaxLength(50)]
        public string DiscountDefinitionTextId { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true), MaxLength(100)]
        public string DiscountDefinitionName { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true), MaxLength(100)]
        public string DiscountDefinitionName2 { get; set; }
        [DataMember(IsNullable = false)]
        public decimal DiscountAmountOrPercent { get; set; }
        [DataMember(IsNullable = true)]
        public int AppliesToIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AppliesToText { get; set; }
        [DataMember(IsNullable = true)]
        public int ConditionIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ConditionText { get; set; }
        /// <summary>
        /// MaxLimit, StartedAt and EndedAt are flagged IsNullable like other value-typed members,
        /// but their types cannot hold null, so when unset they read as 0 or DateTime.MinValue.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal MaxLimit { get; set; }
        [DataMember(IsNullable = true)]
        public int ApplyFrequencyIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ApplyFrequencyText { get; set; }
        /// <summary>
        /// The four AutoApply members are int?, so unlike the plain integer ids above they can hold
        /// null when no value is set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? AutoApplyRetailOrders { get; set; }
        [DataMember(IsNullable = true)]
        public int? AutoApplyRestuTakeAwayOrders { get; set; }
        [DataMember(IsNullable = true)]
        public int? AutoApplyRestuDineInOrders { get; set; }
        [DataMember(IsNullable = true)]
        public int? AutoApplyRestuDeliveryOrders { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true), MaxLength(500)]
        public string ApplyRulePriority { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime StartedAt { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime EndedAt { get; set; }
        [DataMember(IsNullable = true)]
        public int DiscountEntityType { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true), MaxLength(2000)]
        public string SettingsExt { get; set; }
        /// <summary>
        /// StatusIdFK, CreatedBy and ModifiedDate use nullable types here, while OfficeIdFK and
        /// CreatedDate stay plain and default to 0 and DateTime.MinValue.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// RowCRC holds up to 128 bytes, and RowVersion is a single optional byte, so its range is
        /// 0 to 255.
        /// </summary>
        [DataMember(DbType = enDbDataType.ByteArray, DbSize = 128, IsNullable = true), MaxLength(128)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Ora_Rowscn carries the Timestamp and ConcurrencyCheck data annotations, which mark a
        /// concurrency token.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
       
    }
}

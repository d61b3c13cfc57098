/*
 * Holds one fetched tax definition for the ZSyncTaxDefinitions table. It carries the shared sync
 * columns, then the tax's names, amount or percent, applicability, auto-apply flags, validity
 * dates, status, office, account and audit values. Rows are keyed by SyncRecordIdPK plus
 * FetchedOn, which the constructor fills, so a definition can be stored once per fetch. Integer
 * ids such as TaxTypeIdFK travel beside text members flagged as non-columns.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncTaxDefinitions")]
    public class ZSyncTaxDefinitions : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }
        /// <summary>
        /// SyncRecordIdPK is a GUID string capped at 36 characters and is one half of the composite
        /// key.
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
        /// Sets FetchedOn from local DateTime.Now, which completes the key as soon as the object
        /// exists.
        /// </summary>
        public ZSyncTaxDefinitions()
        {
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// TaxDefinitionIdPK is required but is not part of the key.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int TaxDefinitionIdPK { get; set; }
        /// <summary>
        /// TaxDefinitionTextId is nullable here, unlike DiscountDefinitionTextId on the discount
        /// counterpart.
        /// </summary>
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true), MaxLength(50)]
        public string TaxDefinitionTextId { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true), MaxLength(100)]
        public string TaxDefinitionName { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true), MaxLength(100)]
        public string TaxDefinitionName2 { get; set; }
        [DataMember(IsNullable = true)]
        public int TaxTypeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string TaxTypeName { get; set; }
        [DataMember(IsNullable = true)]
        public decimal TaxAmountOrPercent { get; set; }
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
        [DataMember(IsNullable = true)]
        public decimal MaxLimit { get; set; }
        [DataMember(IsNullable = true)]
        public int ApplyFrequencyIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ApplyFrequencyText { get; set; }
        /// <summary>
        /// The AutoApply members are int? and can be null, whereas the ids above are plain int.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? AutoApplyRetailOrders { get; set; }
        [DataMember(IsNullable = true)]
        public int? AutoApplyRestuTakeAwayOrders { get; set; }
        [DataMember(IsNullable = true)]
        public int? AutoApplyRestuDineInOrders { get; set; }
        [DataMember(IsNullable = true)]
        public int? AutoApplyRestuDeliveryOrders { get; set; }
        /// <summary>
        /// StartedAt and EndedAt are plain DateTime despite IsNullable, so when unset they read as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime StartedAt { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime EndedAt { get; set; }
        [DataMember(IsNullable = true)]
        public int TaxEntityType { get; set; }
        [DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true), MaxLength(2000)]
        public string SettingsExt { get; set; }
        /// <summary>
        /// StatusIdFK is a plain int here, unlike the int? on the discount side, and defaults to 0
        /// when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        /// <summary>
        /// AccountIdFK is a required GUID string of at most 36 characters.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string AccountIdFK { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedDate are not nullable here, while ModifiedBy is int?.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// RowCRC takes up to 128 bytes, and RowVersion is one optional byte with a range of 0 to
        /// 255.
        /// </summary>
        [DataMember(DbType = enDbDataType.ByteArray, DbSize = 128, IsNullable = true), MaxLength(128)]
        public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Ora_Rowscn carries the Timestamp and ConcurrencyCheck annotations, which mark a
        /// concurrency token.
        /// </summary>
        [Timestamp, ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
      
    }
}

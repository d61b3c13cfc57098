/*
 * Maps one row of the ZSyncLSTUnitOfMeasure table: a unit of measure's id, text id, two names,
 * status and office, plus created and modified dates and users. These sit alongside the sync
 * bookkeeping and the RowCRC, RowVersion and Ora_Rowscn columns. Rows are keyed by SyncRecordIdPK
 * with FetchedOn, which the constructor sets to local time, so UnitOfMeasureIdPK is a plain
 * required column and can repeat across rows.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncLSTUnitOfMeasure")]
    public class ZSyncLSTUnitOfMeasure : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int EntityState { get; set; }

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
        [DataMember(DbType = enDbDataType.String, IsNullable = true, DbSize = 2)]
        public string LangISO { get; set; }

        /// <summary>
        /// ExistingRow and EntityState are int values kept only on the object; IsColumn = false
        /// keeps them out of the table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncLSTUnitOfMeasure()
        {
            this.FetchedOn = DateTime.Now;
        }

        [DataMember(IsNullable = false)]
        public int UnitOfMeasureIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 50)]
        public string UnitOfMeasureTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 100)]
        public string UnitOfMeasureName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NormalizedString, IsNullable = true, DbSize = 100)]
        public string UnitOfMeasureName2 { get; set; }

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
        /// Unlike ZSyncItemStockTransfers, the created and modified dates and user ids here are
        /// nullable types, so they can stay unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Binary of up to 128 bytes, kept next to the byte-sized RowVersion and the Ora_Rowscn
        /// concurrency token.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true, DbSize = 128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Timestamp and ConcurrencyCheck make this the concurrency token, mapped as a nullable
        /// Timestamp column.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }   // End of Class ZSyncLSTUnitOfMeasure

}   // End of Namespace

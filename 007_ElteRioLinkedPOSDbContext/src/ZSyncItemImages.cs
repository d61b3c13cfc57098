/*
 * Holds one fetched copy of an item image row for synchronization, in the ZSyncItemImages table. A
 * row is keyed by SyncRecordIdPK together with FetchedOn, so ItemImageIdPK is not a key here and
 * can repeat across fetches, next to the sync columns SyncFlag, CREATEDON and LangISO.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ZSyncItemImages")]
	public class ZSyncItemImages: ILinkedPOSDbEntity
	{
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int EntityState { get; set; }

		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string SyncRecordIdPK { get; set; }

		/// <summary>
		/// Second part of the composite key, filled in by the constructor.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public DateTime FetchedOn { get; set; }

		[DataMember(IsNullable = false)]
		public int SyncFlag { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime CREATEDON { get; set; }

		[MaxLength(2)]
		[DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2, IsNullable = true)]
		public string LangISO { get; set; }

		/// <summary>
		/// Like EntityState, not a column; it only carries state in memory.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int ExistingRow { get; set; }

		public ZSyncItemImages()
			: base()
		{
			// Stamps local time, not UTC, at construction, so each new instance gets its own key
			// part unless the caller overwrites it.
			FetchedOn = DateTime.Now;

		}
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = false)]
		public string ItemImageIdPK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemIdFK { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string ImageName { get; set; }

		/// <summary>
		/// Image bytes stored in an IMAGE-typed column; null is allowed.
		/// </summary>
		[DataMember(DbType = enDbDataType.IMAGE, IsNullable = true)]
		public byte[] ItemImage { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? CreatedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ModifiedBy { get; set; }

		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		public byte[] RowCRC { get; set; }

		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

		/// <summary>
		/// Marked as a timestamp and concurrency-check column, so it serves as the row version
		/// checked when the row is written.
		/// </summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(DbType = enDbDataType.ROWVERSION, IsNullable = true)]
		public byte[] Ora_Rowscn { get; set; }
	}
}

/*
 * Holds one fetched copy of an item combo row for synchronization, in the ZSyncItemsCombo table,
 * keyed by SyncRecordIdPK plus the FetchedOn time the constructor sets. Each row ties a combo
 * entry to an item with a required quantity; the item code and name are not columns and travel
 * only in memory.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ZSyncItemsCombo")]
	public class ZSyncItemsCombo: ILinkedPOSDbEntity
	{
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int EntityState { get; set; }

		/// <summary>
		/// GUID string key part; together with FetchedOn it forms the composite key, and the class
		/// never assigns it.
		/// </summary>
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
		[DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2, IsNullable = true)]
		public string LangISO { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int ExistingRow { get; set; }

		public ZSyncItemsCombo()
			: base()
		{
			// Local time of construction becomes the second key part unless it is replaced before
			// insert.
			FetchedOn = DateTime.Now;

		}
		/// <summary>
		/// The combo record's own id is required but not part of the key, so repeated fetches of it
		/// can sit in separate rows.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = false)]
		public string ItemsComboIdPK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = false)]
		public string ItemIdFK { get; set; }

		/// <summary>
		/// Item code and name carry IgnoreCRUD and IsColumn = false, so they are not stored in this
		/// table.
		/// </summary>
		[IgnoreCRUD]
		[DataMemberGuid(IsColumn = false)]
		public string ItemCode { get; set; }

		[IgnoreCRUD]
		[DataMemberGuid(IsColumn = false)]
		public string ItemName { get; set; }

		/// <summary>
		/// Required decimal quantity of the item within the combo.
		/// </summary>
		[DataMember(IsNullable = false)]
		public decimal ItemQuantity { get; set; }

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
		/// Timestamp and concurrency-check column, the same as in ZSyncItemImages.
		/// </summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(DbType = enDbDataType.ROWVERSION, IsNullable = true)]
		public byte[] Ora_Rowscn { get; set; }
	}
}

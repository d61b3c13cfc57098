/*
 * Maps the ItemsStockAuditStatus lookup table: an int key, a required text id, two display names
 * and a sort position.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ItemsStockAuditStatus")]
	public class ItemsStockAuditStatus : DAOBase
	{
		/// <summary>
		/// The int key has the same type as ItemsStockAudit.ItemsStockAuditStatusIdFK.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int ItemsStockAuditStatusIdPK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
		public string ItemsStockAuditStatusTextId { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string ItemsStockAuditStatusName { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string ItemsStockAuditStatusName2 { get; set; }

		/// <summary>
		/// A non-nullable int, so an unset order reads as 0.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int DisplayOrder { get; set; }
	}
}

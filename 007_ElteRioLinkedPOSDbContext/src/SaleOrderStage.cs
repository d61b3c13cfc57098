/*
 * Maps the SaleOrderStage lookup table, with the same shape as SaleOrderSourceType: an int key, a
 * required text id, two names and a display order.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("SaleOrderStage")]
	public class SaleOrderStage : DAOBase
	{
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int SaleOrderStageIdPK { get; set; }

		/// <summary>
		/// Flagged not nullable and capped at 50 in both MaxLength and DbSize; keep the two equal
		/// when resizing.
		/// </summary>
		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
		public string SaleOrderStageTextId { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string SaleOrderStageName { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string SaleOrderStageName2 { get; set; }

		/// <summary>
		/// A plain int, so an instance reads 0 until it is set.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int DisplayOrder { get; set; }
	}
}

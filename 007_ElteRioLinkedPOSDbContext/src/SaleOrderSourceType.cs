/*
 * Maps the SaleOrderSourceType lookup table: an int key, a required text id, two names and a
 * display order.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("SaleOrderSourceType")]
	public partial class SaleOrderSourceType : DAOBase
	{
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int SaleOrderSourceTypeIdPK { get; set; }

		/// <summary>
		/// Besides the key, the text id is the only column flagged as not nullable.
		/// </summary>
		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
		public string SaleOrderSourceTypeTextId { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string SaleOrderSourceTypeName { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string SaleOrderSourceTypeName2 { get; set; }

		/// <summary>
		/// A non-nullable int, so an instance reads 0 until it is set.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int DisplayOrder { get; set; }
	}
}

/*
 * Maps one row of the OrderStatus lookup table: an int key, a text id and two names. It has no
 * row-version member and declares no constructor, so C#'s implicit parameterless constructor
 * applies.
 */
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the  table Order Status in the db
    /// </summary>
    [DataContract]
    [Table("OrderStatus")]
	public class OrderStatus : DAOBase
	{
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int OrderStatusIdPK { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string OrderStatusTextId { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string OrderStatusName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string OrderStatusName2 { get; set; }

	}
}

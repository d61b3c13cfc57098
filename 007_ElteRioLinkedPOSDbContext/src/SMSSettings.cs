/*
 * Maps the SMSSettings table, one row per operator name, holding two class-name strings, a JSON
 * settings string and a display order.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("SMSSettings")]
	public class SMSSettings : DAOBase
	{
		/// <summary>
		/// This string key has no IsNullable setting, unlike every other string column in this
		/// class.
		/// </summary>
		[Key]
		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsPrimaryKey = true)]
		public string OperatorName { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string UIClassName { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string RTClassName { get; set; }

		/// <summary>
		/// Kept as raw JSON text; nothing here parses it.
		/// </summary>
		[DataMember(DbType = enDbDataType.Json, IsNullable = true)]
		public string Settings { get; set; }

		[DataMember(IsNullable = true)]
		public int DisplayOrder { get; set; }
	}
}

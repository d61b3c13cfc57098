/*
 * Maps the RestuDepartments table: an int key, a text id, two names, an ordering number, an active
 * flag and a JSON settings string.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("RestuDepartments")]
	public class RestuDepartments : DAOBase
	{
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int RestuDepartmentIdPK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string RestuDepartmentTextId { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string RestuDepartmentName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string RestuDepartmentName2 { get; set; }

		/// <summary>
		/// OrderId and IsActive are non-nullable ints, so both read 0 on an instance where they are
		/// unset.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int OrderId { get; set; }

		[DataMember(IsNullable = true)]
		public int IsActive { get; set; }

		/// <summary>
		/// The column is typed Json, but the property is a raw string and the class never parses
		/// it.
		/// </summary>
		[DataMember(DbType = enDbDataType.Json, IsNullable = true)]
		public string RestuDepartmentSettings { get; set; }
	}
}

/*
 * Maps one row of the ItemsStockAudit table to a DAOBase-derived class. Its attributes give the
 * ElteRio.DbClient layer each column's type, size and nullability. A row holds a GUID-string key,
 * a required sequence number, office and status ids with their names copied beside them, and four
 * sign-off groups: created, completed, verified and approved. Each group is a date, a user id, a
 * user name and comments. The class contains no logic, so every value is exactly what callers
 * store and read back.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ItemsStockAudit")]
	public class ItemsStockAudit : DAOBase
	{
		/// <summary>
		/// The 36-character limit fits a GUID in hyphenated text form: 32 hex digits plus 4
		/// hyphens.
		/// </summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemStockAuditPK { get; set; }

		/// <summary>
		/// Apart from the key, this is the only column here flagged as not nullable.
		/// </summary>
		[DataMember(IsNullable = false)]
		public int AuditSequenceNumber { get; set; }

		/// <summary>
		/// MaxLength and DbSize carry the same width on every string column here; change both
		/// together when resizing one.
		/// </summary>
		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string AuditReferenceNumber { get; set; }

		/// <summary>
		/// The column metadata allows null, but the C# type is a plain int, so an unset instance
		/// reads as 0.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int ItemStockAuditType { get; set; }

		[MaxLength(200)]
		[DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
		public string AuditDescription { get; set; }

		[DataMember(IsNullable = true)]
		public int OfficeIdFK { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string OfficeName { get; set; }

		/// <summary>
		/// The created group uses non-nullable DateTime and int, so an unset instance reads
		/// DateTime.MinValue and 0 rather than null.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime CreatedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int CreatedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string CreatedByName { get; set; }

		[MaxLength(4000)]
		[DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
		public string CreatedByComments { get; set; }

		/// <summary>
		/// The completed, verified and approved groups use nullable types from here on, so each can
		/// be left null on an instance.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime? CompletedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? CompletedBy { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
		public string CompletedByName { get; set; }

		[MaxLength(4000)]
		[DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
		public string CompletedByComments { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? VerifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? VerifiedBy { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
		public string VerifiedByName { get; set; }

		[MaxLength(4000)]
		[DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
		public string VerifiedByComments { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ApprovedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ApprovedBy { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
		public string ApprovedByName { get; set; }

		[MaxLength(4000)]
		[DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
		public string ApprovedByComments { get; set; }

		/// <summary>
		/// Same int type as ItemsStockAuditStatus.ItemsStockAuditStatusIdPK, and the name column
		/// below has that table's 100-character name size.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int ItemsStockAuditStatusIdFK { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string ItemsStockAuditStatusName { get; set; }

	}
}

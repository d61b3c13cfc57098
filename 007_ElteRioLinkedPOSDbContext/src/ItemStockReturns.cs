/*
 * Describes the header of a stock return as a row of the ItemStockReturns table: which office
 * sends stock to which, how many items and units are returned, order-level money totals, and a
 * series of audit stamps. Each stage (created, modified, verified, approved, received at head
 * office, approved at head office) has its own date, user id, user name and comment columns. Two
 * required status keys track the return, one general and one for head office, each followed by an
 * unmapped name property. Detail rows in ItemStockReturnDetails refer back here through
 * ItemStockReturnIdFK.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ItemStockReturns")]
	public class ItemStockReturns: DAOBase
	{
		/// <summary>
		/// GUID string key, 36 characters, that detail rows refer to; the class never generates it.
		/// </summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemStockReturnIdPK { get; set; }

		[DataMember(IsNullable = true)]
		public int ReturnSerialNumber { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
		public string ReturnReferenceNumber { get; set; }

		/// <summary>
		/// The sending office id and name are required (IsNullable = false), while the receiving
		/// office id, code and name may be null.
		/// </summary>
		[DataMember(IsNullable = false)]
		public int ReturnFromOfficeIdFK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
		public string ReturnFromOfficeCode { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = false)]
		public string ReturnFromOfficeName { get; set; }

		[DataMember(IsNullable = true)]
		public int ReturnToOfficeIdFK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
		public string ReturnToOfficeCode { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string ReturnToOfficeName { get; set; }

		/// <summary>
		/// ItemsCount is a decimal like the quantity total, and this class recomputes neither from
		/// the detail lines.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal ItemsCount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ItemsQuantityReturned { get; set; }

		/// <summary>
		/// Order-level money totals, including an expenses amount that has no counterpart on the
		/// detail lines; they are stored as set.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal OrderSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public decimal OrderDiscountAmount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal OrderTaxableSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public decimal OrderTaxAmount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal OrderExpensesAmount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal OrderTotal { get; set; }

		/// <summary>
		/// Creation and modification stamps are all required, user names included, so an insert
		/// must set ModifiedDate, ModifiedBy and ModifiedByName as well, even for a new record.
		/// </summary>
		[DataMember(IsNullable = false)]
		public DateTime CreatedDate { get; set; }

		[DataMember(IsNullable = false)]
		public int CreatedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = false)]
		public string CreatedByName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string CreatedByComments { get; set; }

		[DataMember(IsNullable = false)]
		public DateTime ModifiedDate { get; set; }

		[DataMember(IsNullable = false)]
		public int ModifiedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = false)]
		public string ModifiedByName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string ModifiedByComments { get; set; }

		/// <summary>
		/// Verification and approval stamps use nullable types and nullable columns, so they can
		/// stay empty until that stage is recorded.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime? VerifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? VerifiedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string VerifiedByName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string VerifiedByComments { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ApprovedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ApprovedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string ApprovedByName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string ApprovedByComments { get; set; }

		/// <summary>
		/// Required status key; the display name after it has IgnoreCRUD and IsColumn = false, so
		/// it is present only when set by whatever loads the row.
		/// </summary>
		[DataMember(IsNullable = false)]
		public int ItemStockReturnStatusIdFK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string ItemStockReturnStatusName { get; set; }

		/// <summary>
		/// Head-office receipt and approval follow the same pattern of nullable date, user id, name
		/// and comment.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime? HeadOfficeReceivedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? HeadOfficeReceivedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string HeadOfficeReceivedByName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string HeadOfficeReceivedByComments { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? HeadOfficeApprovedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? HeadOfficeApprovedBy { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string HeadOfficeApprovedByName { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true)]
		public string HeadOfficeApprovedByComments { get; set; }

		/// <summary>
		/// Second required status key, for the head-office stages, with its unmapped name after it.
		/// </summary>
		[DataMember(IsNullable = false)]
		public int HeadOfficeStockRetrnStatusIdFK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string HeadOfficeStockRetrnStatusName { get; set; }

		/// <summary>
		/// Forwards to DAOBase only, so required strings such as CreatedByName and ModifiedByName
		/// start null and must be set before saving.
		/// </summary>
		public ItemStockReturns()
			: base()
		{
		}
	}
}

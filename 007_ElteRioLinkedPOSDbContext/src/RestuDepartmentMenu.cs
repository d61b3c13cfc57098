/*
 * Maps the RestuDepartmentMenu link table, whose two-part key pairs a department int with an item
 * GUID string. The remaining fields copy department details and are not columns.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("RestuDepartmentMenu")]
	public class RestuDepartmentMenu : DAOBase
	{
		/// <summary>
		/// Both properties carry Key, so the department–item pair, not either one alone, identifies
		/// a row.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int RestuDepartmentIdFK { get; set; }

		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemIdFK { get; set; }

		/// <summary>
		/// These five match the names and types of the RestuDepartments columns but are excluded
		/// from CRUD.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int RestuDepartmentIdPK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string RestuDepartmentTextId { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string RestuDepartmentName { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int OrderId { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int IsActive { get; set; }
	}
}

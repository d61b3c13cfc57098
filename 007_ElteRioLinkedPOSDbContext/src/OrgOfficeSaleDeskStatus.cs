/*
 * Maps one row of the OrgOfficeSaleDeskStatus table onto a partial DAOBase class: an integer
 * primary key, a text id of up to 50 characters and two names of up to 100. Each string column is
 * declared as nullable NVarChar.
 */
using System.Data;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContractAttribute]
	[TableAttribute("OrgOfficeSaleDeskStatus")]
	public partial class OrgOfficeSaleDeskStatus : DAOBase
	{
		[KeyAttribute]
		[DataMemberAttribute(IsPrimaryKey = true)]
		public int OrgOfficeSaleDeskStatusIdPK { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string OrgOfficeSaleDeskStatusTextId { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrgOfficeSaleDeskStatusName { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string OrgOfficeSaleDeskStatusName2 { get; set; }

		#region Constructor(s)

		/// <summary>
		/// Leaves the key at 0 and every string null until they are set.
		/// </summary>
		public OrgOfficeSaleDeskStatus() { }

		#endregion Constructor(s)
	}
}

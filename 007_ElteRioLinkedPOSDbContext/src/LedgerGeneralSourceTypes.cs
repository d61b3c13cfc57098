/*
 * Maps one row of the LedgerGeneralSourceTypes table onto a DAOBase record: an integer primary
 * key, a text id of up to 50 characters and two names of up to 100. Each string column is declared
 * nullable NVarChar with a MaxLength matching its DbSize.
 */
using System.Data;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContractAttribute]
	[TableAttribute("LedgerGeneralSourceTypes")]
	public class LedgerGeneralSourceTypes : DAOBase
	{
		[KeyAttribute]
		[DataMemberAttribute(IsPrimaryKey = true)]
		public int LedgerGeneralSourceTypeIdPK { get; set; }

		[MaxLengthAttribute(50)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
		public string LedgerGeneralSourceTypeTextId { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string LedgerGeneralSourceTypeName { get; set; }

		[MaxLengthAttribute(100)]
		[DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
		public string LedgerGeneralSourceTypeName2 { get; set; }

		#region Constructor(s)

		/// <summary>
		/// Leaves the key at 0 and every string null until the caller or a load sets them.
		/// </summary>
		public LedgerGeneralSourceTypes() { }

		#endregion Constructor(s)
	}
}

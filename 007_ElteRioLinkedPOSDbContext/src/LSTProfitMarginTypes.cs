/*
 * Maps the LSTProfitMarginTypes table: an integer primary key, a text id, two name variants, a
 * nullable integer ProfitMarginType value and a nullable status key. StatusName is marked IsColumn
 * = false and IgnoreCRUD, so it accompanies StatusIdFK without being declared as a stored column.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTProfitMarginTypes")]
    public class LSTProfitMarginTypes : DAOBase
	{
        [Key]
        [DataMember(IsPrimaryKey = true)]
		public int ProfitMarginTypeIdPK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string ProfitMarginTypeTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string ProfitMarginTypeName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string ProfitMarginTypeName2 { get; set; }

        /// <summary>
        /// ProfitMarginType is a column separate from the ProfitMarginTypeIdPK key; both are
        /// integers, but only this one may be null.
        /// </summary>
        [DataMember(IsNullable = true)]
		public int? ProfitMarginType { get; set; }

        [DataMember(IsNullable = true)]
		public int? StatusIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string StatusName { get; set; }
    }
}

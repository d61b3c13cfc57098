/*
 * Maps the LSTLaybyStatus table: an integer primary key plus a nullable text id of up to 50
 * characters and two nullable name variants of up to 100, with DbSize and MaxLength equal on each
 * text column.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTLaybyStatus")]
    public class LSTLaybyStatus : DAOBase
	{
        [Key]
        [DataMember(IsPrimaryKey = true)]
		public int LaybyStatusIdPK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string LaybyStatusTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string LaybyStatusName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string LaybyStatusName2 { get; set; }
    }
}

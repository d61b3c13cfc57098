/*
 * Maps the LSTEFTSources table with an integer primary key, a text id, two name variants, integer
 * status and office keys and a nullable byte row version. StatusName and OfficeName are marked
 * IsColumn = false and IgnoreCRUD, so they sit beside their keys without being declared as stored
 * columns.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTEFTSources")]
    public class LSTEFTSources : DAOBase
	{
        [Key]
        [DataMember(IsPrimaryKey = true)]
		public int EFTSourceIdPK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string EFTSourceTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string EFTSourceName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string EFTSourceName2 { get; set; }

        [DataMember(IsNullable = true)]
		public int StatusIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string StatusName { get; set; }

        [DataMember(IsNullable = true)]
		public int OfficeIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string OfficeName { get; set; }

        /// <summary>
        /// RowVersion is a nullable byte, so it holds 0 to 255 or null.
        /// </summary>
        [DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }
    }
}

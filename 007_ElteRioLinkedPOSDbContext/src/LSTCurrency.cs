/*
 * Maps the LSTCurrency table: a three-character currency key, a text id, names, a symbol, status,
 * display order, two flag values and a GUID-string account link. CurrencyName is the only text
 * column declared non-nullable. Status and the account's code, number and name have companion
 * properties marked IsColumn = false and IgnoreCRUD, kept beside the stored keys but not declared
 * as stored columns.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTCurrency")]
    public class LSTCurrency : DAOBase
	{
        [Key]
        [DataMember(DbType = enDbDataType.STRING, DbSize = 3, IsPrimaryKey = true)]
		[MaxLength(3)]
        public string CurrencyISOPK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string CurrencyTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = false)]
		[MaxLength(255)]
        public string CurrencyName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string CurrencyName2 { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(50)]        
        public string CurrencySymbol { get; set; }

        /// <summary>
        /// StatusIdFK is a plain int declared non-nullable, so an unset value reads as 0, not null.
        /// </summary>
        [DataMember(IsNullable = false)]
		public int StatusIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string StatusName { get; set; }

        [DataMember(IsNullable = true)]
		public int DisplayOrder { get; set; }

        [DataMember(IsNullable = true)]
		public int IsDisabled { get; set; }

        [DataMember(IsNullable = true)]
		public int IsSelected { get; set; }

        /// <summary>
        /// MaxLength(36) fits a GUID in its hyphenated text form: 32 hex digits plus 4 hyphens.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
		[MaxLength(36)]
        public string AccountIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountCode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountNumber { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string AccountName { get; set; }
    }
}

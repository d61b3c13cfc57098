/*
 * Maps one row of the LSTCountry table as a DAOBase data object, with each column's type, size and
 * nullability declared in attributes. The row is keyed by a two-character string and holds text
 * ids, two name variants, a dialing code, national-language names, flag images and integer order
 * and flag values. Status and office are nullable integer keys, each paired with a name property
 * marked IsColumn = false and IgnoreCRUD, which leaves those names out of the stored columns.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTCountry")]
    public partial class LSTCountry : DAOBase
	{
        /// <summary>
        /// Key and IsPrimaryKey together declare the primary key, and MaxLength(2) matches DbSize =
        /// 2, the width of an ISO 3166-1 alpha-2 code.
        /// </summary>
        [Key]
        [DataMember(DbType = enDbDataType.STRING, DbSize = 2, IsPrimaryKey = true)]
		[MaxLength(2)]
        public string CountryISOPK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string CountryTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string CountryName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string CountryName2 { get; set; }

        [DataMember(DbType = enDbDataType.STRING, DbSize = 9, IsNullable = true)]
		[MaxLength(9)]
        public string InternationalDialingCode { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string NationalLanguageTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string NationalLanguageName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 255, IsNullable = true)]
		[MaxLength(255)]
        public string NationalLanguageName2 { get; set; }

        /// <summary>
        /// Both flag images are IMAGE-typed byte arrays and, unlike the text columns, set no DbSize
        /// or MaxLength.
        /// </summary>
        [DataMember(DbType = enDbDataType.IMAGE, IsNullable = true)]
        public byte[] CountryFlagThumbnail { get; set; }

        [DataMember(DbType = enDbDataType.IMAGE, IsNullable = true)]
        public byte[] CountryFlagPicture { get; set; }

        [DataMember(IsNullable = true)]
		public int? StatusIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string StatusName { get; set; }

        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
		public int? DisplayOrder { get; set; }

        /// <summary>
        /// IsDisabled and IsSelected are nullable integers, not bools, so null is a third state
        /// separate from 0.
        /// </summary>
        [DataMember(IsNullable = true)]
		public int? IsDisabled { get; set; }

        [DataMember(IsNullable = true)]
		public int? IsSelected { get; set; }
    }
}

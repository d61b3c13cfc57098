using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// A list of Credit cards in the db
    /// </summary>
    [DataContract]
    [Table("LSTCreditCards")]
	public class LSTCreditCards : DAOBase
	{
        /// <summary>
        /// Unique identifier for each Credit card in the db
        /// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int CreditCardIdPK { get; set; }

        /// <summary>
        /// Code given to identify Credit card
        /// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string CreditCardTextId { get; set; }

        /// <summary>
        /// Name given to the Credit card
        /// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string CreditCardName { get; set; }

        /// <summary>
        /// Name given to the Credit card in another language
        /// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string CreditCardName2 { get; set; }

        /// <summary>
        /// To identify the status of the creditcard
        /// </summary>
		[DataMember(IsNullable = true)]
		public int StatusIdFK { get; set; }

		/// <summary>
		/// Nullable byte version, which stays null when it is not set.
		/// </summary>
		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

        /// <summary>
        /// To identify the name of the status
        /// </summary>
		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string StatusName { get; set; }

		/// <summary>
		/// Non-nullable int with no default in the constructor, so a new card reads office 0 until
		/// it is set.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int OfficeIdFK { get; set; }

		/// <summary>
		/// Display-only office name, never written to the table.
		/// </summary>
		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string OfficeName { get; set; }


        /// <summary>
        /// Default Constructor
        /// </summary>
		public LSTCreditCards()
		{
		}

	}
}

/*
 * Maps one entry of the LSTDebitCards lookup table in the same shape as LSTBanks: an int key, a
 * text id, two names, a status, an office and a RowVersion. The *Name members without columns hold
 * lookup text for display.
 */
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the list  table Debit Cards in the db 
    /// </summary>
    [DataContract]
    [Table("LSTDebitCards")]
	public class LSTDebitCards : DAOBase
	{

        /// <summary>
        /// Declaring properties
        /// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int DebitCardIdPK { get; set; }

		/// <summary>
		/// NVARCHAR DbSize 50 and MaxLength(50) have to change together.
		/// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string DebitCardTextId { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string DebitCardName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string DebitCardName2 { get; set; }

		/// <summary>
		/// The status and office keys are non-nullable ints with no constructor default, so a new
		/// card holds 0 for each until they are assigned.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int StatusIdFK { get; set; }

		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string StatusName { get; set; }

		[DataMember(IsNullable = true)]
		public int OfficeIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string OfficeName { get; set; }


        /// <summary>
        /// Default Constructor
        /// </summary>

        public LSTDebitCards()
		{
		}
	}
}

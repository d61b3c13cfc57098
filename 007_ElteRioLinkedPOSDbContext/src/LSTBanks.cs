/*
 * Maps one entry of the LSTBanks lookup table: an int key, a text id, two name columns, a status,
 * an office and a RowVersion. StatusName and OfficeName are display text declared as not being
 * columns.
 */
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the list  table Banks in the db 
    /// </summary>
    [DataContract]
    [Table("LSTBanks")]
	public class LSTBanks : DAOBase
	{
        /// <summary>
        ///  Declaring properties
        /// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int BankIdPK { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string BankTextId { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string BankName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string BankName2 { get; set; }

		[DataMember(IsNullable = true)]
		public int StatusIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string StatusName { get; set; }

		/// <summary>
		/// The empty constructor does not preset this non-nullable int, so a new bank has office 0,
		/// whereas AdjunctAccount starts at 1.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int OfficeIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string OfficeName { get; set; }

		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }


        /// <summary>
        /// Default Constructor
        /// </summary>
		public LSTBanks()
		{

		}
	}
}

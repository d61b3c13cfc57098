/*
 * Maps one entry of the LSTDiscountCouponTypes lookup table: an int key, a text id, two names, a
 * type code, a status and an office. Unlike the bank and card lists it has no RowVersion, and its
 * status and office keys are int?, so a new instance holds null for them.
 */
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the list  table Discount Card Types in the db 
    /// </summary>
    [DataContract]
    [Table("LSTDiscountCouponTypes")]
	public class LSTDiscountCouponTypes : DAOBase
	{

        /// <summary>
        /// Declaring properties
        /// </summary>

		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int DiscountCouponTypeIdPK { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string DiscountCouponTypeTextId { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string DiscountCouponTypeName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string DiscountCouponTypeName2 { get; set; }

		/// <summary>
		/// A nullable numeric code kept separate from DiscountCouponTypeIdPK, and this class gives
		/// its values no meaning.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int? DiscountCouponType { get; set; }

		[DataMember(IsNullable = true)]
		public int? StatusIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string StatusName { get; set; }

		[DataMember(IsNullable = true)]
		public int? OfficeIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string OfficeName { get; set; }


        /// <summary>
        /// Default Constructor
        /// </summary>
		public LSTDiscountCouponTypes()
		{

		}
	}
}

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object class representing the Cursors in the db.
    /// </summary>
    [DataContract]
    [Table("Cursors")]
	public class Cursors : DAOBase
	{
		/// <summary>
		/// Holds a paging position by integer id.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int CursorId { get; set; }

		/// <summary>
		/// Offset and PageSize are plain ints, so unset values read as 0.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int Offset { get; set; }

		[DataMember(IsNullable = true)]
		public int PageSize { get; set; }

	}

}

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the Credit Reason table attribute of a table  in the db  
    /// </summary>
    [DataContract]
    [Table("CreditReasons")]
	public class CreditReasons : DAOBase
	{
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
		[DataMember(IsPrimaryKey = true)]
		public string ReasonUId { get; set; }

		/// <summary>
		/// The first and second names are each capped at 100 characters.
		/// </summary>
		[DataMember(IsNullable = true)]
		[MaxLength(100)]
		public string ReasonName1 { get; set; }

		[DataMember(IsNullable = true)]
		[MaxLength(100)]
		public string ReasonName2 { get; set; }

		[DataMember(IsNullable = true)]
		[MaxLength(50)]
		public string ReasonTextId { get; set; }

		/// <summary>
		/// Nullable byte, so an unset version stays null instead of 0.
		/// </summary>
		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CreditReasons()
		{
 		}
	}
}

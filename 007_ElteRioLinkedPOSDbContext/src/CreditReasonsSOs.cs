using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the  table Credit Reasons S0s in the db  
    /// </summary>
    [DataContract]
	[Table("CreditReasonsSOs")]
	public class CreditReasonsSOs : DAOBase
    {
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
		[DataMember(IsPrimaryKey = true)]
		[MaxLength(36)]
		public string ReasonUIdFk { get; set; }

		/// <summary>
		/// The reason and the sale order together form the key, so the same reason can be linked to
		/// an order only once.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		[MaxLength(36)]
		public string	SaleOrderIdFk{ get; set; }
        
        /// <summary>
        /// Default Constructor
        /// </summary>
		public CreditReasonsSOs()
		{
		}
	}
}

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the table Tax Entities in the db 
    /// </summary>
    [DataContract]
    [Table("TaxEntities")]
	public class TaxEntities : DAOBase
	{
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
		[DataMember(IsPrimaryKey = true)]
		public int TaxDefinitionIdFK { get; set; }

		/// <summary>
		/// The definition, the entity type and the entity id together form the key, so one entity
		/// is taxed once per definition and type.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int TaxableEntityType { get; set; }

		/// <summary>
		/// Guid id capped at 36 characters; it is part of the composite key.
		/// </summary>
		[Key]
        [MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string TaxableEntityIdFK { get; set; }
        
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TaxEntities()
		{
 		}
	}
}

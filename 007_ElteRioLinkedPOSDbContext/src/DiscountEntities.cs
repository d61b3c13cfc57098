using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the  table Discount Entities in the db  
    /// </summary>
    [DataContract]
    [Table("DiscountEntities")]
	public class DiscountEntities : DAOBase
	{
        /// <summary>
        /// Declaring properties
        /// </summary>
        [Key]
		[DataMember(IsPrimaryKey = true)]
		public int DiscountDefinitionIdFK { get; set; }

		/// <summary>
		/// The definition, the entity type and the entity id together form the key, so one entity
		/// is linked to a definition only once per type.
		/// </summary>
		[Key]
		[DataMember(IsPrimaryKey = true)]
		public int DiscountEntityType { get; set; }

		[Key]
        [MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string DiscountEntityIdFK { get; set; }

		/// <summary>
		/// The item fields are filled by joins for display and are never saved.
		/// </summary>
		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string ItemIdPK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string ItemCode { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string ItemName { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DiscountEntities()
		{
		}
	}

}

/*
 * Maps the ProfitMarginEntities table, whose rows link a profit margin definition to an entity
 * through a three-part key: definition id, entity type and a GUID-string entity id. The item id,
 * code and name properties are marked IsColumn = false and IgnoreCRUD.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ProfitMarginEntities")]
    public class ProfitMarginEntities : DAOBase
	{
        [Key]
        [DataMember(IsPrimaryKey = true)]
		public int ProfitMarginDefinitionIdFK { get; set; }

        [Key]
        [DataMember(IsPrimaryKey = true)]
		public int ProfitMarginEntityType { get; set; }

        /// <summary>
        /// The three Key properties together form a composite primary key, so the same entity id
        /// can appear under different definitions or entity types.
        /// </summary>
        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
		[MaxLength(36)]
        public string ProfitMarginEntityIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string ItemIdPK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string ItemCode { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string ItemName { get; set; }
    }
}

/*
 * Maps the LSTPropertyUnitTypes table: an integer key, a text id of up to 50 characters, two names
 * of up to 100 and a required status key. StatusName is declared as no column and is excluded from
 * CRUD, so it lives only on the object.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTPropertyUnitTypes")]
    public class LSTPropertyUnitTypes : DAOBase
    {
        [DataMember(IsPrimaryKey = true)]
        [Key]
        public int PropertyUnitTypeIdPK { get; set; }

        /// <summary>
        /// The text id and both names may be null, and each [MaxLength] matches the DbSize given to
        /// its column.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        [MaxLength(50)]
        public string PropertyUnitTypeTextId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        [MaxLength(100)]
        public string PropertyUnitTypeName { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        [MaxLength(100)]
        public string PropertyUnitTypeName2 { get; set; }

        [DataMember(IsNullable = false)]
        public int StatusIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string StatusName { get; set; }
    }
}

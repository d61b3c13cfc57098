/*
 * Maps the PropertyDefinitions table: floor and unit ids with their names, a unit type key, guest
 * limits, a nightly charge, a tax-inclusion value and a status key. PropertyUnitTypeName and
 * PropertyUnitStatusName are declared as no columns and are skipped by CRUD, so they live only on
 * the object beside the keys they are named after.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("PropertyDefinitions")]
    public class PropertyDefinitions : DAOBase
    {
        /// <summary>
        /// A new instance starts with key -1 instead of the int default 0, and keeps it until a key
        /// is assigned.
        /// </summary>
        public PropertyDefinitions()
        {
            PropertyDefinitionIdPK = -1;
        }

        /// <summary>
        /// Carries [Key] but no DataMember attribute, unlike every other property in the class.
        /// </summary>
        [Key]
        public int PropertyDefinitionIdPK { get; set; }

        [DataMember(IsNullable = false)]
        public int PropertyFloorId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        [MaxLength(100)]
        public string PropertyFloorName { get; set; }

        [DataMember(IsNullable = false)]
        public int PropertyUnitId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        [MaxLength(100)]
        public string PropertyUnitName { get; set; }

        [DataMember(IsNullable = false)]
        public int PropertyUnitTypeIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string PropertyUnitTypeName { get; set; }

        [DataMember(IsNullable = false)]
        public int MinGuestAllowed { get; set; }

        [DataMember(IsNullable = false)]
        public int MaxGuestAllowed { get; set; }

        [DataMember(IsNullable = false)]
        public decimal ChargesPerNight { get; set; }

        /// <summary>
        /// Held as an int rather than a bool.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int ChargesInclusiveOfTaxes { get; set; }

        [DataMember(IsNullable = false)]
        public int PropertyUnitStatusIdFK { get; set; }

        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string PropertyUnitStatusName { get; set; }
    }
}

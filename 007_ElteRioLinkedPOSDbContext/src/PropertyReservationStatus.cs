/*
 * Maps the PropertyReservationStatus table: an integer key, a text id of up to 50 characters and
 * two names of up to 100, each of which may be null.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("PropertyReservationStatus")]
    public class PropertyReservationStatus : DAOBase
    {
        [DataMember(IsPrimaryKey = true)]
        [Key]
        public int PropertyReservationStatusIdPK { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        [MaxLength(50)]
        public string PropertyReservationStatusTxtId { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        [MaxLength(100)]
        public string PropertyReservationStatusName { get; set; }

        /// <summary>
        /// Second name column, with the same size and nullability as the first.
        /// </summary>
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        [MaxLength(100)]
        public string PropertyReservationStatusName2 { get; set; }
    }
}

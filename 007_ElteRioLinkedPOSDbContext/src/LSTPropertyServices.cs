/*
 * Maps the LSTPropertyServices table: each row pairs an integer key with a name of up to 100
 * characters, a decimal charge and a display order.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTPropertyServices")]
    public partial class LSTPropertyServices : DAOBase
    {
        [DataMember(IsPrimaryKey = true)]
        [Key]
        public int PropertyServiceIdPK { get; set; }

        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100)]
        [MaxLength(100)]
        public string PropertyServiceName { get; set; }

        /// <summary>
        /// A decimal, so an amount such as 12.50 keeps its cents exactly.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal ServiceCharges { get; set; }

        [DataMember(IsNullable = false)]
        public int DisplayOrder { get; set; }
    }
}

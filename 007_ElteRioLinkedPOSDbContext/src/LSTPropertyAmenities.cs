/*
 * Maps the LSTPropertyAmenities table to a DAOBase entity whose name string is its primary key,
 * with a DisplayOrder integer beside it.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTPropertyAmenities")]
    public class LSTPropertyAmenities : DAOBase
    {
        /// <summary>
        /// As the key, a name of up to 100 characters can appear in only one row.
        /// </summary>
        [DataMember(DbType=enDbDataType.NVarChar, DbSize = 100, IsPrimaryKey = true)]
        [Key]
        public string PropertyAmenityName { get; set; }

        [DataMember(IsNullable = false)]
        public int DisplayOrder { get; set; }
    }
}

/*
 * Maps one row of the Plugins table through attribute metadata: the plugin name, at most 50
 * characters, is the sole primary key, and each row adds an int enabled flag, a display order and
 * a nullable Kxml-typed payload.
 */
using System;
using System.Data;
using ElteRio.DbClient;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Holds the plugin registration statuses.
    /// </summary>
    [DataContract]
    [Table("Plugins")]
    public class Plugins : DAOBase
    {
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, IsPrimaryKey = true, DbSize = 50)]
        public string Plugin { get; set; }

        [DataMember(IsNullable = false)]
        public int IsEnabled { get; set; }

        [DataMember(IsNullable = false)]
        public int DisplayOrder { get; set; }

        [DataMember(DbType = enDbDataType.Kxml, IsNullable = true)]
        public string PluginData { get; set; }

        public Plugins()
            : base()
        {
        }
    }
}

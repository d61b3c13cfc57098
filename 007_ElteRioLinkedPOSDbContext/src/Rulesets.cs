/*
 * Maps one Rulesets row with the same shape as Plugins: a ruleset name of up to 50 characters is
 * the sole primary key, plus an int enabled flag, a display order and a nullable Kxml payload.
 */
using System;
using System.Data;
using ElteRio.DbClient;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Holds the ruleset registration statuses.
    /// </summary>
    [DataContract]
    [Table("Rulesets")]
    public class Rulesets : DAOBase
    {
        [Key]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, IsPrimaryKey = true, DbSize = 50)]
        public string Ruleset { get; set; }

        [DataMember(IsNullable = false)]
        public int IsEnabled { get; set; }

        [DataMember(IsNullable = false)]
        public int DisplayOrder { get; set; }

        [DataMember(DbType = enDbDataType.Kxml, IsNullable = true)]
        public string RulesetData { get; set; }

        public Rulesets()
            : base()
        {
        }
    }
}

/*
 * Maps one row of the Settings table, keyed by SettingName alone. The office, sales desk and user
 * ids are plain columns outside the key, so two rows with the same name but different OfficeIdFK
 * share one key value.
 */
using System.Data;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.Common;
using System.Data.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("Settings")]
    public class Settings : DAOBase
    {
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsPrimaryKey = true)][Key()] public string SettingName { get; set; }
        [MaxLength(4000)][DataMember(DbType = enDbDataType.Varchar, DbSize = 4000, IsNullable = true)] public string SettingValue { get; set; }
        /// <summary>
        /// SettingValueEx is typed NClob rather than a sized Varchar like SettingValue's 4000.
        /// </summary>
        [DataMember(DbType = enDbDataType.NClob, IsNullable = true)] public string SettingValueEx { get; set; }
        [DataMember(IsNullable = true)] public int OfficeIdFK { get; set; }
        [DataMember(IsNullable = true)] public int? SalesDeskIdFK { get; set; }
        [DataMember(IsNullable = true)] public int UserId { get; set; }
    }
}

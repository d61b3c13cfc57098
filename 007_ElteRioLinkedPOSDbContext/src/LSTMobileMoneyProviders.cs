/*
 * Maps one LSTMobileMoneyProviders row: an integer key, a text id, two names, status and office
 * links, and a nullable byte version. StatusName and OfficeName are not columns and are skipped by
 * CRUD, so they only carry looked-up display text.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTMobileMoneyProviders")]
    public class LSTMobileMoneyProviders : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int MobileMoneyProviderIdPK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string MobileMoneyProviderTextId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string MobileMoneyProviderName { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string MobileMoneyProviderName2 { get; set; }
        /// <summary>
        /// The status and office links are plain ints, so an unset link reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        /// <summary>
        /// Nullable&lt;Byte&gt; lets a row with no version value keep null rather than 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Nullable<Byte> RowVersion { get; set; }
    }
}

/*
 * Maps one row of the TaxDefinitions table. It holds an int key, text ids and names, a tax type,
 * an amount-or-percent value, and applies-to, condition and frequency ids. It also holds
 * auto-apply flags for each order kind, a validity window, and office, account and audit fields.
 * The type, applies-to, condition, frequency, status and office ids each have a companion text
 * member marked IsColumn = false and IgnoreCRUD, which nothing here fills. The constructor only
 * calls the base constructor, so every field starts at its C# default.
 */
using System;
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
    [Table("TaxDefinitions")]
    public partial class TaxDefinitions : DAOBase
    {
        [DataMember(IsPrimaryKey = true)] [Key()] public int TaxDefinitionIdPK { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string TaxDefinitionTextId { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string TaxDefinitionName { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string TaxDefinitionName2 { get; set; }
        [DataMember(IsNullable = true)] public int TaxTypeIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string TaxTypeName { get; set; }
        /// <summary>
        /// One decimal serves as either amount or percent, and nothing in this class records which
        /// of the two a value is.
        /// </summary>
        [DataMember(IsNullable = true)] public decimal TaxAmountOrPercent { get; set; }
        [DataMember(IsNullable = true)] public int AppliesToIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string AppliesToText { get; set; }
        [DataMember(IsNullable = true)] public int ConditionIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string ConditionText { get; set; }
        [DataMember(IsNullable = true)] public decimal MaxLimit { get; set; }
        [DataMember(IsNullable = true)] public int ApplyFrequencyIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string ApplyFrequencyText { get; set; }
        /// <summary>
        /// The four AutoApply flags are int?, so each can be null as well as any int value, and
        /// each names a different order kind.
        /// </summary>
        [DataMember(IsNullable = true)] public int? AutoApplyRetailOrders { get; set; }
        [DataMember(IsNullable = true)] public int? AutoApplyRestuTakeAwayOrders { get; set; }
        [DataMember(IsNullable = true)] public int? AutoApplyRestuDineInOrders { get; set; }
        [DataMember(IsNullable = true)] public int? AutoApplyRestuDeliveryOrders { get; set; }
        /// <summary>
        /// StartedAt and EndedAt are plain DateTime, so a new object holds default(DateTime) in
        /// both. Nothing here checks that StartedAt comes before EndedAt.
        /// </summary>
        [DataMember(IsNullable = true)] public DateTime StartedAt { get; set; }
        [DataMember(IsNullable = true)] public DateTime EndedAt { get; set; }
        [DataMember(IsNullable = true)] public int TaxEntityType { get; set; }
        [MaxLength(2000)][DataMember(DbType = enDbDataType.Varchar, DbSize = 2000, IsNullable = true)] public string SettingsExt { get; set; }
        [DataMember(IsNullable = true)] public int StatusIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string StatusName { get; set; }
        [DataMember(IsNullable = true)] public int OfficeIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string OfficeName { get; set; }

        /// <summary>
        /// This is the only non-key member marked IsNullable = false, yet it is a string that
        /// starts as null, so callers must set it before the object is saved.
        /// </summary>
        [MaxLength(36)][DataMemberGuid(IsNullable = false)] public string AccountIdFK { get; set; }
        [DataMember(IsNullable = true)] public DateTime CreatedDate { get; set; }
        [DataMember(IsNullable = true)] public int CreatedBy { get; set; }
        /// <summary>
        /// Unlike in SaleOrders and GiftVouchersSold, ModifiedDate and CreatedBy are not nullable
        /// here, so a new object carries default(DateTime) and 0 until they are set.
        /// </summary>
        [DataMember(IsNullable = true)] public DateTime ModifiedDate { get; set; }
        [DataMember(IsNullable = true)] public int? ModifiedBy { get; set; }
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)] [MaxLength(128)] public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)] public byte? RowVersion { get; set; }
        [Timestamp()] [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)] [ConcurrencyCheck()] public byte[] Ora_Rowscn { get; set; }

        public TaxDefinitions() : base()
        {
        }
    }
}

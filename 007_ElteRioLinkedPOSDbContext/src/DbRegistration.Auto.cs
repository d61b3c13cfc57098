/*
 * Maps rows of eight database tables to classes that each derive from DAOBase and carry no logic
 * beyond one constructor. Attributes on each property give its column type, size, nullability and
 * key role. Several integer foreign keys are paired with a string name property flagged IgnoreCRUD
 * and IsColumn = false, so that text is declared as not being a column. Five tables share the same
 * tail of CreatedBy/ModifiedDate/ModifiedBy, RowCRC, RowVersion and Ora_Rowscn members, and
 * Comments keeps only CreatedDate and CreatedBy. Only AuditHistory sets a value on construction.
 */
using System;
using ElteRio.DbClient;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
/// <summary>
/// One row per audited action, with before and after text in OldValue and NewValue. It is the only
/// class here with a constructor.
/// </summary>
[DataContract]
[Table("AuditHistory")]
public class AuditHistory: DAOBase
{
		 /// <summary>
		 /// String key of at most 36 characters, declared with DataMemberGuid instead of
		 /// DataMember. Nothing here assigns it, so a new instance has a null key until the caller
		 /// sets one.
		 /// </summary>
		 [Key]
		 [MaxLength(36)]
		 [DataMemberGuid(IsPrimaryKey = true)]
		 public String AuditIdPK { get; set; }
		
		
		 /// <summary>
		 /// Declared non-nullable. The constructor fills it, so it never stays at DateTime.MinValue
		 /// unless a caller sets that value.
		 /// </summary>
		 [DataMember(IsNullable = false)]
		 public DateTime ActionDate { get; set; }
		
		
		 /// <summary>
		 /// The attribute says nullable, but the C# type is plain Int32, so an instance that never
		 /// sets it carries 0.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32 OfficeIdFK { get; set; }
		 /// <summary>
		 /// Display text paired with OfficeIdFK. It is flagged IgnoreCRUD and IsColumn = false, so
		 /// its value does not come from this column list.
		 /// </summary>
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String OfficeName { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 SalesDeskIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String SalesDeskName { get; set; }
		
		
		 /// <summary>
		 /// Each string column states its limit twice, in MaxLength and in DbSize. Changing one
		 /// without the other leaves the two declarations out of step.
		 /// </summary>
		 [MaxLength(100)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
		 public String ActionByUser { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String AuditEntity { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String Actions { get; set; }
		
		
		 /// <summary>
		 /// Description, OldValue and NewValue share the largest VARCHAR limit in the file, 4000
		 /// characters.
		 /// </summary>
		 [MaxLength(4000)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 4000, IsNullable = true)]
		 public String Description { get; set; }
		
		
		 [MaxLength(4000)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 4000, IsNullable = true)]
		 public String OldValue { get; set; }
		
		
		 [MaxLength(4000)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 4000, IsNullable = true)]
		 public String NewValue { get; set; }
		

           /// <summary>
           /// Stamps ActionDate with local DateTime.Now at construction. An object initializer runs
           /// after the constructor, so new AuditHistory { ActionDate = x } ends with x.
           /// </summary>
           public AuditHistory()
          {
              ActionDate = DateTime.Now;
          }
}
}
namespace ElteRio.LinkedPOS.DbContext
{
[DataContract]
[Table("OrgOfficeSalesDesks")]
public partial class OrgOfficeSalesDesks: DAOBase
{
		 /// <summary>
		 /// Integer key, unlike the 36-character string keys of AuditHistory, Comments and
		 /// QuotationDiscounts.
		 /// </summary>
		 [Key]
		 [DataMember(IsPrimaryKey = true)]
		 public Int32 SalesDeskIdPK { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String SalesDeskTextId { get; set; }
		
		
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String SalesDeskName { get; set; }
		
		
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String SalesDeskName2 { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 OfficeIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String OfficeName { get; set; }
		
		
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String SystemName { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String IPAddress { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String MacAddress { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String ProcessorID { get; set; }
		
		
		 /// <summary>
		 /// Int32? here, so an unset Counter stays null, unlike OfficeIdFK above, which falls back
		 /// to 0.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32? Counter { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 OrgOfficeSaleDeskStatusIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String OrgOfficeSaleDeskStatusName { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? CreatedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? CreatedBy { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? ModifiedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? ModifiedBy { get; set; }
		
		
		 /// <summary>
		 /// Binary column capped at 128 bytes by both MaxLength and DbSize.
		 /// </summary>
		 [MaxLength(128)]
		 [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		 public Byte[] RowCRC { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Byte? RowVersion { get; set; }
		
		
		 /// <summary>
		 /// The only member in this class carrying Timestamp and ConcurrencyCheck. RowVersion above
		 /// is a plain nullable Byte with neither attribute.
		 /// </summary>
		 [Timestamp]
		 [ConcurrencyCheck]
		 [DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		 public Byte[] Ora_Rowscn { get; set; }
		
		
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String ViewName { get; set; }
		
		
		 /// <summary>
		 /// CLOB column with no DbSize or MaxLength, the one string in this class without a length
		 /// cap.
		 /// </summary>
		 [DataMember(DbType = enDbDataType.CLOB, IsNullable = true)]
		 public String Settings { get; set; }
		

}
}
namespace ElteRio.LinkedPOS.DbContext
{
/// <summary>
/// A comment row tied to an owner by OwnerIdFK and OwnerType. It has none of the RowCRC, RowVersion
/// or Ora_Rowscn columns.
/// </summary>
[DataContract]
[Table("Comments")]
public class Comments: DAOBase
{
		 [Key]
		 [MaxLength(36)]
		 [DataMemberGuid(IsPrimaryKey = true)]
		 public String CommentIdPK { get; set; }
		
		
		 /// <summary>
		 /// Declared with DataMemberGuid, and its 36-character limit is shared with the
		 /// neighbouring OwnerType VARCHAR column.
		 /// </summary>
		 [MaxLength(36)]
		 [DataMemberGuid(IsNullable = true)]
		 public String OwnerIdFK { get; set; }
		 [MaxLength(36)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 36, IsNullable = true)]
		 public String OwnerType { get; set; }
		
		
		 [MaxLength(36)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 36, IsNullable = true)]
		 public String CommentByLicKey { get; set; }
		
		
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String CommentByBusinessName { get; set; }
		
		
		 /// <summary>
		 /// String column declared with DataMemberGuid, while CreatedBy below is an Int32?. The two
		 /// identify their author in different types.
		 /// </summary>
		 [MaxLength(36)]
		 [DataMemberGuid(IsNullable = true)]
		 public String CommentByUser { get; set; }
		
		
		 /// <summary>
		 /// CommentText is limited to 255 characters by both attributes.
		 /// </summary>
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String CommentText { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? CreatedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? CreatedBy { get; set; }
		

}
}
namespace ElteRio.LinkedPOS.DbContext
{
/// <summary>
/// Two-column table of integers. COL1 is the key and COL2 is non-nullable, so both default to 0 on
/// a new instance.
/// </summary>
[DataContract]
[Table("Counters")]
public class Counters: DAOBase
{
		 [Key]
		 [DataMember(IsPrimaryKey = true)]
		 public Int32 COL1 { get; set; }
		
		
		 [DataMember(IsNullable = false)]
		 public Int32 COL2 { get; set; }
		

}
}
namespace ElteRio.LinkedPOS.DbContext
{
/// <summary>
/// Keyed by AppName rather than by a number, so each application name maps to one version row.
/// </summary>
[DataContract]
[Table("DbVersion")]
public class DbVersion: DAOBase
{
		 /// <summary>
		 /// String key marked IgnoreCase, and declared IsNullable = true even though it is the key.
		 /// </summary>
		 [Key]
		 [IgnoreCase]
		 [MaxLength(255)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
		 public String AppName { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String AppVersion { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String DatabaseVersion { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? ModifiedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? ModifiedBy { get; set; }
		
		
		 [MaxLength(128)]
		 [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		 public Byte[] RowCRC { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Byte? RowVersion { get; set; }
		
		
		 [Timestamp]
		 [ConcurrencyCheck]
		 [DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		 public Byte[] Ora_Rowscn { get; set; }
		

}
}
namespace ElteRio.LinkedPOS.DbContext
{
[DataContract]
[Table("DiscountDefinitions")]
public partial class DiscountDefinitions: DAOBase
{
		 /// <summary>
		 /// Integer key of a discount definition. QuotationDiscounts refers to it through its Int32
		 /// DiscountDefinitionIdFK.
		 /// </summary>
		 [Key]
		 [DataMember(IsPrimaryKey = true)]
		 public Int32 DiscountDefinitionIdPK { get; set; }
		
		
		 /// <summary>
		 /// One of the few foreign keys declared IsNullable = false. DiscountTypeName is its paired
		 /// display text.
		 /// </summary>
		 [DataMember(IsNullable = false)]
		 public Int32 DiscountTypeIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String DiscountTypeName { get; set; }
		
		
		 /// <summary>
		 /// A non-nullable VARCHAR(50), yet a new instance holds null here until it is set.
		 /// </summary>
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = false)]
		 public String DiscountDefinitionTextId { get; set; }
		
		
		 [MaxLength(100)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
		 public String DiscountDefinitionName { get; set; }
		
		
		 [MaxLength(100)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
		 public String DiscountDefinitionName2 { get; set; }
		
		
		 /// <summary>
		 /// Non-nullable Decimal that defaults to 0m when unset.
		 /// </summary>
		 [DataMember(IsNullable = false)]
		 public Decimal DiscountAmountOrPercent { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 AppliesToIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String AppliesToText { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 ConditionIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String ConditionText { get; set; }
		
		
		 /// <summary>
		 /// A second condition key with its own display text, ConditionText2, alongside the
		 /// ConditionIdFK pair.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32 ConditionIdFK2 { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String ConditionText2 { get; set; }
		
		
		 /// <summary>
		 /// Plain Decimal, so an unset limit reads as 0m, not as an absent limit.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Decimal MaxLimit { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 ApplyFrequencyIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String ApplyFrequencyText { get; set; }
		
		
		 /// <summary>
		 /// The four AutoApply members are Int32?, so null stays distinct from 0 for each order
		 /// kind.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32? AutoApplyRetailOrders { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? AutoApplyRestuTakeAwayOrders { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? AutoApplyRestuDineInOrders { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? AutoApplyRestuDeliveryOrders { get; set; }
		
		
		 /// <summary>
		 /// Stored as free text of up to 500 characters, not as a numeric priority.
		 /// </summary>
		 [MaxLength(500)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = true)]
		 public String ApplyRulePriority { get; set; }
		
		
		 /// <summary>
		 /// StartedAt and EndedAt are non-nullable DateTime, so unset values read as
		 /// DateTime.MinValue despite IsNullable = true.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public DateTime StartedAt { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime EndedAt { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 DiscountEntityType { get; set; }
		
		
		 [MaxLength(2000)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2000, IsNullable = true)]
		 public String SettingsExt { get; set; }
		
		
		 /// <summary>
		 /// Int32? here, while GiftVoucherDefinitions declares its StatusIdFK as plain Int32.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32? StatusIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String StatusName { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 OfficeIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String OfficeName { get; set; }
		
		
		 /// <summary>
		 /// Non-nullable DateTime here, while OrgOfficeSalesDesks and QuotationDiscounts use
		 /// DateTime? for CreatedDate.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public DateTime CreatedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? CreatedBy { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? ModifiedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? ModifiedBy { get; set; }
		
		
		 [MaxLength(128)]
		 [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		 public Byte[] RowCRC { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Byte? RowVersion { get; set; }
		
		
		 [Timestamp]
		 [ConcurrencyCheck]
		 [DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		 public Byte[] Ora_Rowscn { get; set; }
		

}
}
namespace ElteRio.LinkedPOS.DbContext
{
[DataContract]
[Table("GiftVoucherDefinitions")]
public partial class GiftVoucherDefinitions: DAOBase
{
		 /// <summary>
		 /// Integer key of a gift voucher definition. Its column layout mirrors DiscountDefinitions
		 /// with voucher-specific text fields added.
		 /// </summary>
		 [Key]
		 [DataMember(IsPrimaryKey = true)]
		 public Int32 GiftVoucherDefinitionIdPK { get; set; }
		
		
		 [DataMember(IsNullable = false)]
		 public Int32 GiftVoucherTypeIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String GiftVoucherTypeName { get; set; }
		
		
		 /// <summary>
		 /// Voucher code, up to 50 characters and nullable, separate from GiftVoucherTextId below.
		 /// </summary>
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String GiftVoucherCode { get; set; }
		
		
		 [MaxLength(50)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
		 public String GiftVoucherTextId { get; set; }
		
		
		 [MaxLength(100)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
		 public String GiftVoucherName { get; set; }
		
		
		 [MaxLength(100)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
		 public String GiftVoucherName2 { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Decimal GiftVoucherAmountOrPercent { get; set; }
		
		
		 /// <summary>
		 /// Int32? here, whereas DiscountDefinitions declares AppliesToIdFK as plain Int32.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32? AppliesToIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String AppliesToText { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 ConditionIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String ConditionText { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Decimal MaxLimit { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 ApplyFrequencyIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String ApplyFrequencyText { get; set; }
		
		
		 /// <summary>
		 /// Named StartedDate and EndedDate here, against StartedAt and EndedAt in
		 /// DiscountDefinitions. Both are non-nullable DateTime.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public DateTime StartedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime EndedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 StatusIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String StatusName { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32 OfficeIdFK { get; set; }
		 [IgnoreCRUD]
		 [DataMember(IsColumn = false)]
		 public String OfficeName { get; set; }
		
		
		 [MaxLength(2000)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 2000, IsNullable = true)]
		 public String GreetingsMessage { get; set; }
		
		
		 /// <summary>
		 /// Property name is TermsAndCondtions as spelled. Any code referring to it by name must
		 /// use that spelling.
		 /// </summary>
		 [MaxLength(4000)]
		 [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 4000, IsNullable = true)]
		 public String TermsAndCondtions { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime CreatedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? CreatedBy { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? ModifiedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? ModifiedBy { get; set; }
		
		
		 [MaxLength(128)]
		 [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		 public Byte[] RowCRC { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Byte? RowVersion { get; set; }
		
		
		 [Timestamp]
		 [ConcurrencyCheck]
		 [DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		 public Byte[] Ora_Rowscn { get; set; }
		

}
}
namespace ElteRio.LinkedPOS.DbContext
{
[DataContract]
[Table("QuotationDiscounts")]
public partial class QuotationDiscounts: DAOBase
{
		 /// <summary>
		 /// String key of at most 36 characters, declared with DataMemberGuid like QuotationIdFK
		 /// below.
		 /// </summary>
		 [Key]
		 [MaxLength(36)]
		 [DataMemberGuid(IsPrimaryKey = true)]
		 public String QuotationDiscountsDiscountIdPK { get; set; }
		
		
		 [MaxLength(36)]
		 [DataMemberGuid(IsNullable = true)]
		 public String QuotationIdFK { get; set; }
		
		
		 /// <summary>
		 /// Int32, matching the DiscountDefinitionIdPK type, and it has no paired display-name
		 /// property in this class.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int32 DiscountDefinitionIdFK { get; set; }
		
		
		 /// <summary>
		 /// Int64, the only 64-bit integer column in the file.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Int64 SequenceNumber { get; set; }
		
		
		 /// <summary>
		 /// Plain Decimal, so an unset amount reads as 0m.
		 /// </summary>
		 [DataMember(IsNullable = true)]
		 public Decimal DiscountAmount { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public DateTime? CreatedDate { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Int32? CreatedBy { get; set; }
		
		
		 [MaxLength(128)]
		 [DataMember(DbType = enDbDataType.BINARY, DbSize = 128, IsNullable = true)]
		 public Byte[] RowCRC { get; set; }
		
		
		 [DataMember(IsNullable = true)]
		 public Byte? RowVersion { get; set; }
		
		
		 /// <summary>
		 /// Same Timestamp, ConcurrencyCheck and BLOB declaration as the other classes ending in
		 /// this column tail.
		 /// </summary>
		 [Timestamp]
		 [ConcurrencyCheck]
		 [DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		 public Byte[] Ora_Rowscn { get; set; }
		

}
}

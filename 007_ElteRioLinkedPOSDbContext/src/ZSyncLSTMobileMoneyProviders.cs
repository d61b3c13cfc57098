/*
 * Declares the row shape for ZSyncLSTMobileMoneyProviders, a sync copy of mobile money provider
 * entries. The sync record GUID and fetch time form the key. Sync flag, creation time and language
 * code follow, then the provider's id, text id, two optional names, status, office and a nullable
 * one-byte RowVersion. EntityState, ExistingRow, StatusName and OfficeName are kept off the table
 * by IgnoreCRUD and IsColumn = false.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("ZSyncLSTMobileMoneyProviders")]
 public class ZSyncLSTMobileMoneyProviders : ILinkedPOSDbEntity {
  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public Int32 EntityState { get; set; } 
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string SyncRecordIdPK { get; set; }

  /// <summary>
  /// Including the fetch time in the key lets one sync record id be stored once per fetch.
  /// </summary>
  [Key]
  [DataMember(IsPrimaryKey=true)]
  public DateTime FetchedOn { get; set; }

  [DataMember(IsNullable = false)]
  public Int32 SyncFlag { get; set; } 

  [DataMember(IsNullable = true)]
  public DateTime CREATEDON { get; set; } 

  [MaxLength(2)]
  [DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true)]
  public string LangISO { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public Int32 ExistingRow { get; set; } 

  /// <summary>
  /// The constructor sets FetchedOn to local time at construction; rows read back need it assigned
  /// again to carry the stored value.
  /// </summary>
  public ZSyncLSTMobileMoneyProviders() {
   FetchedOn = DateTime.Now; 
  }

  /// <summary>
  /// The provider id is a required ordinary column outside the key, so it may repeat across fetched
  /// rows.
  /// </summary>
  [DataMember(IsNullable = false)]
  public Int32 MobileMoneyProviderIdPK { get; set; } 

  [MaxLength(50)]
  [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
  public string MobileMoneyProviderTextId { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string MobileMoneyProviderName { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string MobileMoneyProviderName2 { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 StatusIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string StatusName { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 OfficeIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string OfficeName { get; set; } 

  [DataMember(IsNullable = true)]
  public Byte? RowVersion { get; set; } 
 }
}

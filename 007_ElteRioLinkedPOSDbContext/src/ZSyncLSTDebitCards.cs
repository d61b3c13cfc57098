/*
 * Declares the row shape for ZSyncLSTDebitCards, a sync copy of debit card entries. The sync
 * record GUID and fetch time form the key. Sync flag, creation time and language code come next,
 * then the card's id, text id, two optional names, status, office and a RowVersion. EntityState,
 * ExistingRow and the status and office names are not declared as columns.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("ZSyncLSTDebitCards")]
 public class ZSyncLSTDebitCards : ILinkedPOSDbEntity {
  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public Int32 EntityState { get; set; } 
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string SyncRecordIdPK { get; set; }

  /// <summary>
  /// FetchedOn is part of the key and defaults to construction time, so separate fetches of one
  /// sync record id get separate keys.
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
  /// The constructor sets FetchedOn to local time; a loader wanting the stored fetch time must
  /// overwrite it.
  /// </summary>
  public ZSyncLSTDebitCards() {
   FetchedOn = DateTime.Now; 
  }

  [DataMember(IsNullable = false)]
  public Int32 DebitCardIdPK { get; set; } 

  [MaxLength(50)]
  [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
  public string DebitCardTextId { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string DebitCardName { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string DebitCardName2 { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 StatusIdFK { get; set; } 

  /// <summary>
  /// RowVersion here is a nullable single Byte, not a byte array.
  /// </summary>
  [DataMember(IsNullable = true)]
  public Byte? RowVersion { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string StatusName { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 OfficeIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string OfficeName { get; set; } 
 }
}

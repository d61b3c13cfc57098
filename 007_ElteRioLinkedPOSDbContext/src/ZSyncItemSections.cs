/*
 * Declares the row shape for ZSyncItemSections, with the same layout as the department sync rows.
 * The sync record GUID and fetch time form the key, followed by a sync flag, creation time and
 * language code. The section's id, code, text id, names, office and status follow. EntityState,
 * ExistingRow, OfficeName and StatusName are marked IgnoreCRUD and IsColumn = false, so they stay
 * off the table.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("ZSyncItemSections")]
 public class ZSyncItemSections : ILinkedPOSDbEntity {
  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public Int32 EntityState { get; set; } 
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string SyncRecordIdPK { get; set; }

  /// <summary>
  /// Because this is part of the key, refetching one sync record at a new time adds a row instead
  /// of colliding with the earlier one.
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
  /// The constructor stamps FetchedOn with local time; a value loaded from storage must be assigned
  /// afterwards to replace it.
  /// </summary>
  public ZSyncItemSections() {
   FetchedOn = DateTime.Now; 
  }

  /// <summary>
  /// The section id is a plain required column, not a key, so it can repeat across fetches.
  /// </summary>
  [DataMember(IsNullable = false)]
  public Int32 SectionIdPK { get; set; } 

  [MaxLength(16)]
  [DataMember(DbType = enDbDataType.String, DbSize = 16, IsNullable = true)]
  public string SectionCode { get; set; } 

  [MaxLength(50)]
  [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
  public string SectionTextId { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string SectionName { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string SectionName2 { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 OfficeIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string OfficeName { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 StatusIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string StatusName { get; set; } 
 }
}

/*
 * Declares the row shape for ZSyncItemDepartments. A GUID sync record id and a fetch time form the
 * composite key, followed by a sync flag, a creation time and a two-character language code. The
 * department's own id, code, text id, names, office and status come after these. It implements
 * ILinkedPOSDbEntity instead of deriving from DAOBase. EntityState, ExistingRow and the office and
 * status names are held only on the object, not as columns.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("ZSyncItemDepartments")]
 public class ZSyncItemDepartments : ILinkedPOSDbEntity {
  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public Int32 EntityState { get; set; } 
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string SyncRecordIdPK { get; set; }

  /// <summary>
  /// FetchedOn is part of the key and is stamped by the constructor, so the same sync record id
  /// fetched at different moments yields distinct keys.
  /// </summary>
  [Key]
  [DataMember(IsPrimaryKey=true)]
  public DateTime FetchedOn { get; set; }

  [DataMember(IsNullable = false)]
  public Int32 SyncFlag { get; set; } 

  [DataMember(IsNullable = true)]
  public DateTime CREATEDON { get; set; } 

  /// <summary>
  /// This is a fixed-width Char column of size 2, matched by MaxLength 2.
  /// </summary>
  [MaxLength(2)]
  [DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true)]
  public string LangISO { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public Int32 ExistingRow { get; set; } 

  /// <summary>
  /// The constructor sets FetchedOn to local time, so any code that wants a stored fetch time has
  /// to assign it after construction.
  /// </summary>
  public ZSyncItemDepartments() {
   FetchedOn = DateTime.Now; 
  }

  /// <summary>
  /// The department id is an ordinary non-nullable column outside the key, so several fetched rows
  /// may carry the same value.
  /// </summary>
  [DataMember(IsNullable = false)]
  public Int32 DepartmentIdPK { get; set; } 

  [MaxLength(16)]
  [DataMember(DbType = enDbDataType.String, DbSize = 16, IsNullable = true)]
  public string DepartmentCode { get; set; } 

  [MaxLength(50)]
  [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
  public string DepartmentTextId { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string DepartmentName { get; set; } 
  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string DepartmentName2 { get; set; } 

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

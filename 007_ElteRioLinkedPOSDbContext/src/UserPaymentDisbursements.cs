/*
 * Declares the row shape for UserPaymentDisbursements. Each row is one disbursement to a profile,
 * with title, due period and reference number. It holds due and paid amounts, due and deducted
 * amounts, the disbursed total, who paid it and when, and optional approval. Four properties
 * tagged IgnoreCRUD with IsColumn = false ride on the object without being declared as columns:
 * the staff number and name and the two user names.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("UserPaymentDisbursements")]
 public class UserPaymentDisbursements : DAOBase {
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string UserPaymentDisbursementIdPK { get; set; } 

  [DataMember(IsPrimaryKey=true)]
  public Int32 ProfileIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string StaffNumber { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string StaffName { get; set; } 

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string DisbursementTitle { get; set; } 

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string PaymentDuePeriod { get; set; } 

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string ReferenceNumber { get; set; } 

  /// <summary>
  /// Amounts come in due/done pairs: DuePaymentAmount with PaidAmount, and DueDeductionAmount with
  /// DeductedAmount. DisbursedAmount is stored on its own and is not computed in this class.
  /// </summary>
  [DataMember(IsNullable = false)]
  public Decimal DuePaymentAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal PaidAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal DueDeductionAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal DeductedAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal DisbursedAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Int32 DisbursementByUserIdFK { get; set; } 

  /// <summary>
  /// Display name for DisbursementByUserIdFK; it is not a column.
  /// </summary>
  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string DisbursementByUserName { get; set; } 

  [DataMember(IsNullable = false)]
  public DateTime DisbursementDateTime { get; set; } 

  /// <summary>
  /// Approver id and time are nullable, so a disbursement can be stored before anyone approves it.
  /// </summary>
  [DataMember(IsNullable = true)]
  public Int32? ApprovedByUserIdFK { get; set; } 

  [IgnoreCRUD]
  [DataMember(IsColumn = false)]
  public string ApprovedByUserName { get; set; } 

  [DataMember(IsNullable = true)]
  public DateTime? ApprovedDateTime { get; set; } 
  [MaxLength(1000)]
  [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
  public string Comments { get; set; }  
 }
}

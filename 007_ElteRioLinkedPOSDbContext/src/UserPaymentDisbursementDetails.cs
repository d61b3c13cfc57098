/*
 * Declares the row shape for UserPaymentDisbursementDetails. It holds one line of a disbursement
 * per payment definition, repeats the type names, and sets the amount due beside the amount
 * actually disbursed.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("UserPaymentDisbursementDetails")]
 public class UserPaymentDisbursementDetails : DAOBase {
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string UserPaymentDisbursementIdFK { get; set; }

  /// <summary>
  /// Together with UserPaymentDisbursementIdFK this forms a composite key, so each definition
  /// appears at most once within one disbursement.
  /// </summary>
  [Key]
  [DataMember(IsPrimaryKey=true)]
  public Int32 UserPaymentDefinitionIdFK { get; set; }

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string PaymentTypeName { get; set; } 

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string PaymentTypeName2 { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal DuePaymentAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal DisbursedAmount { get; set; } 
 }
}

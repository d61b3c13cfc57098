/*
 * Declares the row shape for UserPaymentDefinitions. Each row is a payment amount with a frequency
 * code and an Int32 enabled flag, filed under a required type name and an optional second name.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("UserPaymentDefinitions")]
 public class UserPaymentDefinitions : DAOBase {
  [Key]
  [DataMember(IsPrimaryKey=true)]
  public Int32 UserPaymentDefinitionIdPK { get; set; }

  /// <summary>
  /// Together with UserPaymentDefinitionIdPK this forms a composite key, so the same definition id
  /// may appear under several profiles.
  /// </summary>
  [Key]
  [DataMember(IsPrimaryKey=true)]
  public Int32 ProfileIdFK { get; set; }

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = false)]
  public string PaymentTypeName { get; set; } 

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string PaymentTypeName2 { get; set; } 

  [DataMember(IsNullable = false)]
  public Decimal PaymentAmount { get; set; } 

  [DataMember(IsNullable = false)]
  public Int32 PaymentFrequency { get; set; } 

  [DataMember(IsNullable = false)]
  public Int32 IsEnabled { get; set; } 
 }
}

/*
 * Declares the row shape for the RestuOrderPaymentSplit table. Each instance is one portion of an
 * order's payment, tied to the order by a 36-character key. It carries the guest count, number and
 * name, a payment mode id, the split's money breakdown, change returned as cash, and who completed
 * it and when. It derives from DAOBase and has no logic of its own; its attributes only set the
 * table, key, column sizes and nullability.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("RestuOrderPaymentSplit")]
 public class RestuOrderPaymentSplit : DAOBase {
  /// <summary>
  /// The primary key is a string of at most 36 characters, the length of a GUID in its hyphenated
  /// text form.
  /// </summary>
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string RestuOrderPaymentSplitIdPK { get; set; } 

  [MaxLength(36)]
  [DataMemberGuid(IsNullable = false)]
  public string RestuOrderIdFK { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 PaymentSplitType { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 GuestCount { get; set; } 

  [DataMember(IsNullable = false)]
  public Int32 GuestNumber { get; set; } 

  [MaxLength(100)]
  [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
  public string GuestName { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 PaymentModeIdFK { get; set; } 

  /// <summary>
  /// TotalAmount and the Split amounts below are Decimal, so sums of money avoid binary
  /// floating-point rounding.
  /// </summary>
  [DataMember(IsNullable = true)]
  public Decimal TotalAmount { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitSubTotal { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitDiscount { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitTaxableSubTotal { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitTax { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitTip { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitCharges { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitTotal { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal ChangeReturnedAsCash { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 CompletedBy { get; set; } 

  [MaxLength(255)]
  [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
  public string CompletedByName { get; set; } 

  /// <summary>
  /// This is the only Nullable&lt;T&gt; property here, so an unfinished split can hold no
  /// completion time instead of DateTime's default value.
  /// </summary>
  [DataMember(IsNullable = true)]
  public DateTime? CompletedDateTime { get; set; } 
  /// <summary>
  /// MaxLength and DbSize both cap the comments at 1000 characters.
  /// </summary>
  [MaxLength(1000)]
  [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
  public string PaymentComments { get; set; }  
 }
}

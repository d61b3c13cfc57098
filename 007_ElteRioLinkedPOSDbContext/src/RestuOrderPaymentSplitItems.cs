/*
 * Declares the row shape for RestuOrderPaymentSplitItems. Each instance assigns one order item,
 * and optionally one of its modifiers, to a payment split. It records the sold and split
 * quantities and that quantity's share of subtotal, discount, taxable amount, tax and total.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("RestuOrderPaymentSplitItems")]
 public class RestuOrderPaymentSplitItems : DAOBase {
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string RestuOrderPaymentSplitItemId { get; set; } 

  [MaxLength(36)]
  [DataMemberGuid(IsNullable = false)]
  public string RestuOrderPaymentSplitIdFK { get; set; } 

  /// <summary>
  /// The order key repeats the one on the parent split row.
  /// </summary>
  [MaxLength(36)]
  [DataMemberGuid(IsNullable = false)]
  public string RestuOrderIdFK { get; set; } 

  [MaxLength(36)]
  [DataMemberGuid(IsNullable = false)]
  public string RestuOrderItemIdFK { get; set; } 

  /// <summary>
  /// This is the only foreign key marked nullable; a row that is not for a modifier can leave it
  /// empty.
  /// </summary>
  [MaxLength(36)]
  [DataMemberGuid(IsNullable = true)]
  public string RestuOrderItemModifierIdFK { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32 SequenceNumber { get; set; } 

  /// <summary>
  /// Quantities are Decimal, so a fractional share such as 0.5 of one item can be recorded.
  /// </summary>
  [DataMember(IsNullable = true)]
  public Decimal QuantitySold { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal QuantitySplit { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitQuantitySubTotal { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitQuantityDiscount { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitQuantityTaxableSubTot { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitQuantityTax { get; set; } 

  [DataMember(IsNullable = true)]
  public Decimal SplitQuantityTotal { get; set; } 
 }
}

/*
 * Declares the row shape for RestuOrderStatusDepartmentWise. It records, for each order and
 * department pair, who assigned the order and when, who completed it and when, and a departmental
 * status id.
 */
namespace ElteRio.LinkedPOS.DbContext {
 using System;
 using ElteRio.DbClient;

 
 [DataContract]
 [Table("RestuOrderStatusDepartmentWise")]
 public class RestuOrderStatusDepartmentWise : DAOBase {
  [Key]
  [MaxLength(36)]
  [DataMemberGuid(IsPrimaryKey=true)]
  public string RestuOrderIdFK { get; set; }

  /// <summary>
  /// Together with RestuOrderIdFK this forms a composite key, so one order has at most one row per
  /// department.
  /// </summary>
  [Key]
  [DataMember(IsPrimaryKey=true)]
  public Int32 RestuDepartmentIdFK { get; set; } 

  [DataMember(IsNullable = false)]
  public DateTime AssignedDateTime { get; set; } 

  [DataMember(IsNullable = false)]
  public Int32 AssignedBy { get; set; } 

  [MaxLength(255)]
  [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
  public string AssignedByName { get; set; } 

  /// <summary>
  /// The completion time and user are nullable types, so an assigned but unfinished row can leave
  /// them empty.
  /// </summary>
  [DataMember(IsNullable = true)]
  public DateTime? CompletedDateTime { get; set; } 

  [DataMember(IsNullable = true)]
  public Int32? CompletedBy { get; set; } 

  [MaxLength(255)]
  [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
  public string CompletedByName { get; set; } 

  [DataMember(IsNullable = false)]
  public Int32 DepartmentalStatusIdFK { get; set; } 
 }
}

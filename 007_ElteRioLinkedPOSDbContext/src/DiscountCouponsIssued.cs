/*
 * Maps one issued coupon in the DiscountCouponsIssued table. A row holds the coupon's code, the
 * definition it came from, its invoice and sale order, amount, expiry, office, sales desk, status
 * and audit fields. Several *Name members carry lookup text and are declared as not being columns.
 * The constructor presets office and sales desk to 1, so a new coupon does not start with null for
 * either.
 */
using System;
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the Discount Coupon table attribute Issued  of a table  in the db  
    /// </summary>
    [DataContract]
    [Table("DiscountCouponsIssued")]
	public class DiscountCouponsIssued : DAOBase
	{
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string DiscountCouponIdPK { get; set; }

		/// <summary>
		/// NVARCHAR with DbSize 50 and MaxLength(50) give the same width twice, so changing the
		/// length means updating both.
		/// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string DiscountCouponCode { get; set; }

		[DataMember(IsNullable = true)]
		public int DiscountCouponDefinitionIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string DiscountCouponDefinitionName { get; set; }

        /// <summary>
        ///  DiscountCouponDefinitionName2 is a calculated column that does not persist in the table.
        /// </summary>
		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string DiscountCouponDefinitionName2 { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 39)]
		[MaxLength(39)]
		public string InvoiceNumber { get; set; }

		/// <summary>
		/// Uses DataMemberGuid, as the key does, instead of DataMember, and is capped at 36
		/// characters, the length of a GUID in hyphenated text.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string SaleOrderIdFK { get; set; }

		[DataMember(IsNullable = true)]
		public decimal DiscountCouponAmount { get; set; }

		[DataMember(IsNullable = true)]
		public int? PaymentMode { get; set; }

		/// <summary>
		/// A non-nullable DateTime, so a coupon created without an expiry holds DateTime.MinValue
		/// in memory.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime DiscountCouponExpiryDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? OfficeIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string OfficeName { get; set; }

		[DataMember(IsNullable = true)]
		public int? SalesDeskIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string SalesDeskName { get; set; }

        [DataMember(IsNullable = true)]
		public int? DiscountCouponStatusIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string DiscountCouponStatusName { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime CreatedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? CreatedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ModifiedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? AppliedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? AppliedBy { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_BINARY, DbSize = 128)]
		[MaxLength(128)]
		public byte[] RowCRC { get; set; }

		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(IsNullable = true, DbType = enDbDataType.Oracle_SYSTIMESTAMP)]
		public byte[] Ora_Rowscn { get; set; }


		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DiscountCouponsIssued()
		{
			// Both keys are int? yet get 1 here, so they are null only if a caller clears them
			// after construction.
			this.OfficeIdFK = 1;
			this.SalesDeskIdFK = 1;
		}
	}

}

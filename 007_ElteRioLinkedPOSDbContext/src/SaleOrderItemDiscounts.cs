/*
 * Defines one row of discounts on single items of a sale order, bound to the table named
 * SaleOrderItemDiscounts and derived from DAOBase. Each row points to its sale order through
 * SaleOrderIdFK, to an item through ItemIdFK and to a discount definition through an integer key.
 * The class holds key values only and has no methods or navigation members, so it cannot reach the
 * rows those keys name.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// The class is not partial, and unlike the order-level discount type it has no
	/// LoyaltyPointsConsumed field. Key strings are capped at 36 characters, the length of a
	/// hyphenated GUID (32 hex digits plus 4 hyphens). RowCRC is a RAW column of up to 128 bytes.
	/// Ora_Rowscn is the property flagged Timestamp and ConcurrencyCheck. SequenceNumber and
	/// DiscountDefinitionIdFK default to 0 because they are non-nullable.
	/// </summary>
	[DataContract]
	[Table("SaleOrderItemDiscounts")]
	public class SaleOrderItemDiscounts: DAOBase
	{
		#region "Data Properties"


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.ITEMDISCOUNTIDPK
		///</summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemDiscountIdPK { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.SALEORDERIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string SaleOrderIdFK { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.ITEMIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemIdFK { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.SEQUENCENUMBER
		///</summary>
		[DataMember(IsNullable = true)]
		public Int64 SequenceNumber { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.DISCOUNTDEFINITIONIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 DiscountDefinitionIdFK { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.SPECIALDISCOUNTAMOUNTORPERCENT
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal? SpecialDiscountAmountOrPercent { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.DISCOUNTAMOUNT
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal? DiscountAmount { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.CREATEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.CREATEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? CreatedBy { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.ROWCRC
		///</summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.RAW, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.ROWVERSION
		///</summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }


		///<summary>
		/// D_SALEORDERITEMDISCOUNTS.ORA_ROWSCN
		///</summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		public Byte[] Ora_Rowscn { get; set; }


		#endregion

		#region "Navigation Methods"





		#endregion
	}

}

/*
 * Defines one row of sale-order-level discounts, bound to the table named SaleOrderDiscounts and
 * derived from DAOBase. Each instance links to its sale order through SaleOrderIdFK and to a
 * discount definition through an integer key, and it carries a SequenceNumber. The class has no
 * methods or navigation members, so relations exist only as key values and the columns are
 * described only by each property's attributes.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// The class is not partial, so every member of this type is in this declaration. Key strings
	/// are capped at 36 characters, the length of a GUID in hyphenated text form (32 hex digits
	/// plus 4 hyphens). SequenceNumber and DiscountDefinitionIdFK are non-nullable value types and
	/// read 0 until assigned, while LoyaltyPointsConsumed, SpecialDiscountAmountOrPercent and
	/// DiscountAmount are Decimal? and stay null when unset.
	/// </summary>
	[DataContract]
	[Table("SaleOrderDiscounts")]
	public class SaleOrderDiscounts: DAOBase
	{
		#region "Data Properties"


		///<summary>
		/// D_SALEORDERDISCOUNTS.SALEORDERDISCOUNTIDPK
		///</summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string SaleOrderDiscountIdPK { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.SALEORDERIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string SaleOrderIdFK { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.SEQUENCENUMBER
		///</summary>
		[DataMember(IsNullable = true)]
		public Int64 SequenceNumber { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.DISCOUNTDEFINITIONIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 DiscountDefinitionIdFK { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.LOYALTYPOINTSCONSUMED
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal? LoyaltyPointsConsumed { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.SPECIALDISCOUNTAMOUNTORPERCENT
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal? SpecialDiscountAmountOrPercent { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.DISCOUNTAMOUNT
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal? DiscountAmount { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.CREATEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.CREATEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? CreatedBy { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.ROWCRC
		///</summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.RAW, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.ROWVERSION
		///</summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }


		///<summary>
		/// D_SALEORDERDISCOUNTS.ORA_ROWSCN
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

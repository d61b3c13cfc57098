using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// One row holds one discount applied to a quotation line, keyed by a 36-character GUID string.
	/// Value-typed columns such as DiscountDefinitionIdFK, SequenceNumber and DiscountAmount are
	/// marked nullable in the mapping but cannot hold null in C#, so a database null has no
	/// distinct value here and an unset field carries the type default, zero. Ora_Rowscn is the
	/// concurrency check, so an update made with a stale stamp is expected to be rejected rather
	/// than overwrite a newer row.
	/// </summary>
	[DataContract]
	[Table("QuotationItemDiscounts")]
	public partial class QuotationItemDiscounts: DAOBase
	{
		#region "Data Properties"


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.ITEMDISCOUNTIDPK
		///</summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemDiscountIdPK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.QUOTATIONIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string QuotationIdFK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.QUOTATIONITEMIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string QuotationItemIdFK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.DISCOUNTDEFINITIONIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 DiscountDefinitionIdFK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.SEQUENCENUMBER
		///</summary>
		[DataMember(IsNullable = true)]
		public Int64 SequenceNumber { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.DISCOUNTAMOUNT
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal DiscountAmount { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.CREATEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.CREATEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? CreatedBy { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.ROWCRC
		///</summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.RAW, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.ROWVERSION
		///</summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }


		///<summary>
		/// D_QUOTATIONITEMDISCOUNTS.ORA_ROWSCN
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

using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// One row holds one tax charged on a quotation line, keyed by a 36-character GUID string.
	/// TaxDefinitionIdFK, SequenceNumber and TaxAmount are non-nullable value types despite their
	/// nullable mapping, so a null column and a zero cannot be told apart once loaded. Ora_Rowscn
	/// carries the concurrency check, so a record must be read before it is updated or the stamp
	/// will not match.
	/// </summary>
	[DataContract]
	[Table("QuotationItemTaxes")]
	public partial class QuotationItemTaxes: DAOBase
	{
		#region "Data Properties"


		///<summary>
		/// D_QUOTATIONITEMTAXES.ITEMTAXIDPK
		///</summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemTaxIdPK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.TAXDEFINITIONIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 TaxDefinitionIdFK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.QUOTATIONIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string QuotationIdFK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.QUOTATIONITEMIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string QuotationItemIdFK { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.SEQUENCENUMBER
		///</summary>
		[DataMember(IsNullable = true)]
		public Int64 SequenceNumber { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.TAXAMOUNT
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal TaxAmount { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.CREATEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.CREATEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? CreatedBy { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.ROWCRC
		///</summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.RAW, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.ROWVERSION
		///</summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }


		///<summary>
		/// D_QUOTATIONITEMTAXES.ORA_ROWSCN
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

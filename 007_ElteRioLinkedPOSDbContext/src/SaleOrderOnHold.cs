/*
 * Defines one row of a sale order put on hold, bound to the table named SaleOrderOnHold and
 * derived from DAOBase. Besides header values such as order number, invoice number, delivery order
 * number and total, it holds keys to an account, office, sales desk and status. The whole order is
 * also stored as a SaleOrderJson string in a CLOB column. Five display properties (AccountCode,
 * AccountName, OfficeName, SalesDeskName and StatusName) are marked IgnoreCRUD and IsColumn =
 * false, so their values do not come from this table's columns. The class has no methods.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// The class is not partial, so every member is in this declaration. OrderNumber, Total,
	/// OfficeIdFK, SalesDeskIdFK, CreatedBy and ModifiedBy are non-nullable here and hold 0 until
	/// set, whereas StatusIdFK is Int32? and may be null. InvoiceNumber is limited to 39 characters
	/// and DeliveryOrderNumber to 50, both in MaxLength and in the VARCHAR2 DbSize. The key string
	/// is capped at 36 characters, a GUID's hyphenated text length (32 hex digits plus 4 hyphens).
	/// </summary>
	[DataContract]
	[Table("SaleOrderOnHold")]
	public class SaleOrderOnHold: DAOBase
	{
		#region "Data Properties"


		///<summary>
		/// D_SALEORDERONHOLD.SALEORDERONHOLDIDPK
		///</summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string SaleOrderOnHoldIdPK { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ORDERNUMBER
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 OrderNumber { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.INVOICENUMBER
		///</summary>
		[MaxLength(39)]
		[DataMember(DbType = enDbDataType.VARCHAR2, DbSize = 39, IsNullable = true)]
		public string InvoiceNumber { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.DELIVERYORDERNUMBER
		///</summary>
		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.VARCHAR2, DbSize = 50, IsNullable = true)]
		public string DeliveryOrderNumber { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ACCOUNTIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string AccountIdFK { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ACCOUNTCODE
		///</summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string AccountCode { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ACCOUNTNAME
		///</summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string AccountName { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.TOTAL
		///</summary>
		[DataMember(IsNullable = true)]
		public Decimal Total { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.OFFICEIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 OfficeIdFK { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.OFFICENAME
		///</summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string OfficeName { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.SALESDESKIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 SalesDeskIdFK { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.SALESDESKNAME
		///</summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string SalesDeskName { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.STATUSIDFK
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? StatusIdFK { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.STATUSNAME
		///</summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string StatusName { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.CREATEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.CREATEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 CreatedBy { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.MODIFIEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.MODIFIEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32 ModifiedBy { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ROWCRC
		///</summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.RAW, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ROWVERSION
		///</summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.ORA_ROWSCN
		///</summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		public Byte[] Ora_Rowscn { get; set; }


		///<summary>
		/// D_SALEORDERONHOLD.SALEORDERJSON
		///</summary>
		[DataMember(DbType = enDbDataType.CLOB, IsNullable = true)]
		public string SaleOrderJson { get; set; }


		#endregion

		#region "Navigation Methods"





		#endregion
	}

}

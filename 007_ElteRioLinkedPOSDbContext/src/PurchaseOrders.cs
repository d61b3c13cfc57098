/*
 * Maps one row of the PurchaseOrders table through ElteRio.DbClient attributes. The key and the
 * user, source, license and account ids are strings marked DataMemberGuid with a 36-character
 * limit. The class copies the supplier's code, number, name and language onto the order. It holds
 * three tiers of monetary figures (Items, Order, Grand), delivery and payment details, and
 * creation and completion audit fields. Only OrderTypeName and OrderByOfficeName are marked as
 * non-columns.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'PurchaseOrders' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("PurchaseOrders")]
	public class PurchaseOrders : DAOBase
	{
		#region Constructors

		public PurchaseOrders() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		/// <summary>
		/// The primary key is a GUID held as a string rather than an integer. The limit of 36 fits
		/// the hyphenated text form of a GUID: 32 hex digits plus 4 hyphens equals 36.
		/// </summary>
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.MaxLength(36)]
		[ElteRio.DbClient.DataMemberGuid(IsPrimaryKey=true)]
		public string PurchaseOrderIdPK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string PurchaseOrderNumber { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string ReferenceNumber { get; set; }

		
		/// <summary>
		/// OrderTypeIdFK and EntrySourceTypeId state DbType INT32 explicitly, unlike the other int
		/// members. Both are plain int and read 0 when unset.
		/// </summary>
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.INT32, IsNullable = true )]
		public int OrderTypeIdFK { get; set; }

		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string OrderTypeName { get; set; }

		
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.INT32, IsNullable = true )]
		public int EntrySourceTypeId { get; set; }

		
		/// <summary>
		/// EntrySourceId is a GUID string. It is paired with the integer EntrySourceTypeId above.
		/// </summary>
		[ElteRio.DbClient.MaxLength(36)]
		[ElteRio.DbClient.DataMemberGuid(IsNullable=true)]
		public string EntrySourceId { get; set; }

		
		[ElteRio.DbClient.MaxLength(36)]
		[ElteRio.DbClient.DataMemberGuid(IsNullable=true)]
		public string PurchasedFromLicenseId { get; set; }

		
		/// <summary>
		/// The supplier's account is referenced by a GUID string. Its code, number and name are
		/// also stored on the order in their own columns.
		/// </summary>
		[ElteRio.DbClient.MaxLength(36)]
		[ElteRio.DbClient.DataMemberGuid(IsNullable=true)]
		public string PurchasedFromAccountIdFK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string PurchasedFromAccountCode { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string PurchasedFromAccountNumber { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string PurchasedFromAccountName { get; set; }

		
		/// <summary>
		/// This is the one VARCHAR column in the class; every other text member is NVARCHAR or
		/// GUID. Its size is 10.
		/// </summary>
		[ElteRio.DbClient.MaxLength(10)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.VARCHAR, DbSize = 10, IsNullable = true )]
		public string PurchasedFromLanguageISO { get; set; }

		
		/// <summary>
		/// PurchasedQuantity and all the monetary figures below are plain decimal, so each reads 0
		/// until set. GrandTaxableSubTotal is the exception.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal PurchasedQuantity { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal ItemsSubTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal ItemsDiscountAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal ItemsTaxableSubTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal ItemsTaxAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal ItemsTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderSubTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderCustomerDiscountAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderDiscountAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderTaxableSubTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderTaxAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderExpensesAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal OrderTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal GrandSubTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal GrandDiscountAmount { get; set; }

		
		/// <summary>
		/// This is the only decimal? in the class, so it alone can hold null, and a new instance
		/// starts with null here rather than 0.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal? GrandTaxableSubTotal { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal GrandTaxAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal GrandExpensesAmount { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal GrandTotal { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string DeliveredByUser { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string DeliveryOrderNumber { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime? DeliveryOrderDateTime { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int PaymentType { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal PaidAmount { get; set; }

		
		/// <summary>
		/// CreatedOnDateTime is a plain DateTime and reads DateTime.MinValue when unset.
		/// CompletedOnDateTime and DeliveryOrderDateTime are DateTime? and stay null until set.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime CreatedOnDateTime { get; set; }

		
		[ElteRio.DbClient.MaxLength(36)]
		[ElteRio.DbClient.DataMemberGuid(IsNullable=true)]
		public string CreatedByUserId { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string CreatedByUserName { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime? CompletedOnDateTime { get; set; }

		
		[ElteRio.DbClient.MaxLength(36)]
		[ElteRio.DbClient.DataMemberGuid(IsNullable=true)]
		public string CompletedByUserId { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string CompletedByUserName { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? PurchaseOrderStatusIdFK { get; set; }

		
		/// <summary>
		/// Unlike the IgnoreCRUD name members, this status name is a real NVARCHAR(100) column
		/// stored on the order row, next to PurchaseOrderStatusIdFK.
		/// </summary>
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string PurchaseOrderStatusName { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int OfficeIdFK { get; set; }

		/// <summary>
		/// Declared IgnoreCRUD and IsColumn=false, so it is not a column. It sits beside the plain
		/// int OfficeIdFK, which reads 0 when unset.
		/// </summary>
		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string OrderByOfficeName { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string DesignViewName { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string Reserved { get; set; }
		#endregion // Properties


	}
}

/*
 * Maps one line of a stock audit to the ItemsStockAuditDetails table. A line names an item and its
 * stock record by GUID strings and copies the item's code, text id and two names. It stores the
 * quantities available, in shop, in storeroom and counted, along with short, over, difference and
 * cash figures. Cost and purchase fields are flagged IsColumn = false and IgnoreCRUD, so they
 * travel on the object without a column. The class computes none of the figures; each holds
 * whatever the caller sets.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ItemsStockAuditDetails")]
	public partial class ItemsStockAuditDetails : DAOBase
	{
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemsStockAuditDetailPK { get; set; }

		[DataMember(IsNullable = true)]
		public int ItemStockAuditSerialNumber { get; set; }

		/// <summary>
		/// A 36-character GUID string, the same width as ItemsStockAudit.ItemStockAuditPK.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemStockAuditFK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemIdFK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemStockIdFK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string ItemCode { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
		public string ItemTextId { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
		public string ItemName { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
		public string ItemName2 { get; set; }

		/// <summary>
		/// These five per-unit cost values and the two purchase fields further down are not table
		/// columns.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal CostPerUnit { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal CostDiscountPerUnit { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal CostTaxablePerUnit { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal CostTaxPerUnit { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal CostNetPerUnit { get; set; }


		/// <summary>
		/// The decimal quantities are non-nullable in C#, so an unset value is 0m even though the
		/// column metadata allows null.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal StockAvailable { get; set; }

		[DataMember(IsNullable = true)]
		public decimal StockInShop { get; set; }

		[DataMember(IsNullable = true)]
		public decimal StockInStoreroom { get; set; }

		[DataMember(IsNullable = true)]
		public decimal StockCounted { get; set; }

		[DataMember(IsNullable = true)]
		public decimal StockShort { get; set; }

		[DataMember(IsNullable = true)]
		public decimal StockOver { get; set; }


		[DataMember(IsNullable = true)]
		public decimal StockDifference { get; set; }

		[DataMember(IsNullable = true)]
		public decimal SellingPricePerUnit { get; set; }

		/// <summary>
		/// Like the stock figures, this is stored as given; nothing in the class derives it from
		/// the price or the quantities.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal CashDifference { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string PurchaseReferenceNumber { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public DateTime? PurchaseDate { get; set; }

		/// <summary>
		/// Only this modified group tracks changes on a line, and its nullable types let it be left
		/// null.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ModifiedBy { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.String, DbSize = 300, IsNullable = true)]
		public string ModifiedByName { get; set; }

		/// <summary>
		/// Its 4000-character size matches the comment columns on the audit header.
		/// </summary>
		[MaxLength(4000)]
		[DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
		public string StockAuditComments { get; set; }

	}
}

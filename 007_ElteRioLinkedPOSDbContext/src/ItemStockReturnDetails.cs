/*
 * Describes one line of a stock return as a row of the ItemStockReturnDetails table, mapped
 * through DAOBase and the attribute metadata from ElteRio.DbClient. The first group of properties
 * are stored columns: keys to the return header, the stock record and the item, copies of the item
 * code and name, per-unit prices, the returned quantity and the line totals. The second group is
 * marked IsColumn = false and IgnoreCRUD, so it has no column in this table and only carries
 * related stock, office, account, cost and audit values alongside the line. Nothing in the class
 * computes a value; every total is whatever the caller sets.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Linq.Expressions;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("ItemStockReturnDetails")]
	public class ItemStockReturnDetails : DAOBase
	{
		/// <summary>
		/// Primary key held as a GUID string; 36 characters fits the hyphenated text form, and the
		/// class itself never assigns it, so it must be set before an insert.
		/// </summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemStockReturnDetailIdPK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
		public string PurchaseOrderReferenceNumber { get; set; }

		/// <summary>
		/// Points to the header row by the 36-character key of ItemStockReturns; it is nullable, so
		/// a detail row can be stored without a header.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemStockReturnIdFK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemStockIdFK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemIdFK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
		public string ItemCode { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 300, IsNullable = true)]
		public string ItemName { get; set; }

		/// <summary>
		/// The nullable flag describes the column only; the property is a plain int and cannot
		/// itself hold null, the same as each decimal column below.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int SerialNumber { get; set; }

		/// <summary>
		/// Per-unit price breakdown of list price, discount, taxable amount, tax and net; the class
		/// does not check that these agree, so keep them consistent when setting them.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal PricePerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public decimal PriceDiscountAmount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal PriceTaxableAmount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal PriceTaxAmount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal PriceNetPerUnit { get; set; }

		/// <summary>
		/// Quantity returned on this line, a decimal so fractional quantities can be stored.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal StockReturned { get; set; }

		/// <summary>
		/// Line totals for the returned quantity, stored as given; nothing here recomputes them
		/// from the per-unit prices or from StockReturned.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal ItemSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ItemTotalDiscount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ItemTaxableSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ItemTotalTax { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ItemTotal { get; set; }

		/// <summary>
		/// Free text limited to 1000 characters in both the MaxLength check and the column size.
		/// </summary>
		[MaxLength(1000)]
		[DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true)]
		public string StockReturnComments { get; set; }

		/// <summary>
		/// From here on each property has IsColumn = false and IgnoreCRUD, so it has no column in
		/// ItemStockReturnDetails and holds a value only if whatever loads the object sets it.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string ItemStockIdPK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string ItemTextId { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public long SequenceNumber { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int OfficeIdFK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string OfficeName { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int StockSourceTypeIdFK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string StockSourceIdFK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string StockSourceName { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string StockReferenceNumber { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string AccountIdPK { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public long RegistrationNumber { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string AccountNumber { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string AccountName { get; set; }

		/// <summary>
		/// Per-unit cost breakdown, parallel to the price fields above but not stored with this
		/// line.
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

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal StockReceived { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string BatchInformation { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public DateTime? ManufacturingDate { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public DateTime? ExpiryDate { get; set; }

		/// <summary>
		/// Unlike in ItemStockReturns, these audit fields are not columns of this table;
		/// CreatedDate is a plain DateTime while the other three can be null.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public DateTime CreatedDate { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int? CreatedBy { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal StockAvailable { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal StockInShop { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public decimal StockInStoreroom { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public DateTime? ModifiedDate { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public int? ModifiedBy { get; set; }

		/// <summary>
		/// Checksum and version markers, unmapped here, whereas the ZSync classes store the same
		/// names as columns.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public byte[] RowCRC { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public byte? RowVersion { get; set; }

		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public byte[] Ora_Rowscn { get; set; }

		/// <summary>
		/// Only forwards to DAOBase; no property gets a default, so strings start null and numbers
		/// start at zero.
		/// </summary>
		public ItemStockReturnDetails()
			: base()
		{
		}
	}
}

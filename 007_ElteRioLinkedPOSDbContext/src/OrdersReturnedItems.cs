/*
 * Maps one returned order line in OrdersReturnedItems. A row holds the GUID string keys that tie
 * it to its order and item, the item on this side and the matching item on the other POS, the
 * ordered and delivered quantities with their prices and totals, and the accepted and returned
 * quantities with the returned amounts. Every money and quantity member is a decimal, and no total
 * is computed here, so callers must fill each one. The empty constructor leaves all string keys
 * null.
 */
using System;
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the  table Orders Returned Items in the db  
    /// </summary>
    [DataContract]
	[Table("OrdersReturnedItems")]
	public class OrdersReturnedItems : DAOBase
    {
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string OrderItemGlobalUniqueId { get; set; }

		/// <summary>
		/// This member and the next two are the only ones besides the key declared IsNullable =
		/// false, and the constructor leaves them null, so the caller has to assign them.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = false)]
		public string OrderGlobalUniqueId { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = false)]
		public string OrderGlobalUniqueIdFK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = false)]
		public string OrderItemGlobalUniqueIdFK { get; set; }

		/// <summary>
		/// In SQL, NCHAR is fixed width, so a stored code shorter than 10 characters is padded with
		/// trailing spaces; trim before comparing.
		/// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NCHAR, DbSize = 10)]
		[MaxLength(10)]
		public string OrderByLanguageISO { get; set; }

		/// <summary>
		/// A non-nullable int, so an unassigned line number reads 0.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int SerialNumber { get; set; }

		[MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
		public string ItemId { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string ItemCode { get; set; }

        /// <summary>
        /// Guid of the item matching on the other pos
        /// </summary>
		[MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
		public string MatchingItemId { get; set; }

        /// <summary>
        /// Code of the item matching on the other pos
        /// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string MatchingItemCode { get; set; }

        /// <summary>
        /// Name of the item matching on the other pos
        /// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 255)]
		[MaxLength(255)]
		public string MatchingItemName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 255)]
		[MaxLength(255)]
		public string ItemName { get; set; }

        /// <summary>
        /// Serial or Tracking Numbers, a Product Identification Numbers
        /// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 255)]
		[MaxLength(255)]
		public string ItemIdentificationTags { get; set; }

		/// <summary>
		/// The ordered, delivered, accepted and returned quantities are separate decimals; nothing
		/// here keeps ReturnedQuantity within DeliveredReceivedQuantity.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal DemandedQuantity { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NCHAR, DbSize = 10)]
		[MaxLength(10)]
		public string OrderForLanguageISO { get; set; }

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

		[DataMember(IsNullable = true)]
		public decimal DeliveredReceivedQuantity { get; set; }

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

		[DataMember(IsNullable = true)]
		public decimal AcceptedQuantity { get; set; }

		[DataMember(IsNullable = true)]
		public decimal AcceptedTotal { get; set; }

		/// <summary>
		/// This member and the Returned* amounts after it are stored as given, not derived from
		/// ReturnedQuantity or the per-unit prices.
		/// </summary>
		[DataMember(IsNullable = true)]
		public decimal ReturnedQuantity { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ReturnedItemSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ReturnedItemTotalDiscount { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ReturnedItemTaxableSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ReturnedItemTotalTax { get; set; }

		[DataMember(IsNullable = true)]
		public decimal ReturnedItemTotal { get; set; }

		/// <summary>
		/// Up to 1000 characters of free text, with the width declared through both DbSize and
		/// MaxLength.
		/// </summary>
		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 1000)]
		[MaxLength(1000)]
		public string ReturnedReason { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 255)]
		[MaxLength(255)]
		public string Reserved { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public OrdersReturnedItems()
		{
 		}
	}
}

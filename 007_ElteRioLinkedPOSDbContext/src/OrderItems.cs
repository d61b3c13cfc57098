/*
 * Maps one order line to the OrderItems table as a DAOBase property bag with no behaviour of its
 * own. Each property carries two sets of column metadata, length attributes and DataMember
 * settings, whose sizes are kept equal. Lines are keyed by their own 36-character identifier and
 * join to their order through OrderGlobalUniqueId.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("OrderItems")]
    public class OrderItems : DAOBase
    {
        /// <summary>
        /// The primary key is held as text, and 36 characters fits a GUID in hyphenated form: 32
        /// hex digits plus 4 hyphens.
        /// </summary>
        [Key, MaxLength(36), DataMemberGuid(IsPrimaryKey = true)]
        public string OrderItemGlobalUniqueId { get; set; }

        /// <summary>
        /// This is the required link to the parent order. OrderRoutes has a property of the same
        /// name and size, so both tables can be filtered by one order identifier.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string OrderGlobalUniqueId { get; set; }

        /// <summary>
        /// Language codes use the String type with size 10, unlike the Text type used for names and
        /// codes. MaxLength and DbSize must change together.
        /// </summary>
        [MaxLength(10), DataMember(DbType = enDbDataType.String, DbSize = 10, IsNullable = true)]
        public string OrderByLanguageISO { get; set; }

        /// <summary>
        /// The property is a plain int, so an item never given a number holds 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string ItemId { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.Text, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        /// <summary>
        /// The matching item is stored beside the ordered item as separate id, code and name
        /// columns, and nothing in this class ties the two sets together.
        /// </summary>
        [MaxLength(36), DataMemberGuid(IsNullable = false)]
        public string MatchingItemId { get; set; }

        [MaxLength(50), DataMember(DbType = enDbDataType.Text, DbSize = 50, IsNullable = true)]
        public string MatchingItemCode { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string MatchingItemName { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string ItemName { get; set; }
                
        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string ItemIdentificationTags { get; set; }

        /// <summary>
        /// Quantities and money use decimal, so values such as 0.1 keep exact base-ten digits.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal DemandedQuantity { get; set; }

        [MaxLength(10), DataMember(DbType = enDbDataType.String, DbSize = 10, IsNullable = true)]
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

        /// <summary>
        /// AcceptedQuantity starts at 0, while the accepted total and the rejection values below
        /// are nullable and start as null. A caller can therefore tell an unset rejection from a
        /// zero one.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal AcceptedQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? AcceptedTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? RejectedQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal? RejectedTotal { get; set; }

        [MaxLength(1000), DataMember(DbType = enDbDataType.Text, DbSize = 1000, IsNullable = true)]
        public string RejectionReason { get; set; }

        [MaxLength(255), DataMember(DbType = enDbDataType.Text, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }

        /// <summary>
        /// The constructor sets nothing, so strings start null and value properties start at their
        /// defaults.
        /// </summary>
        public OrderItems() { }
    }
}

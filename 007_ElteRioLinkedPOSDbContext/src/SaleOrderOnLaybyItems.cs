/*
 * Maps one line of a lay-by sale order onto a DAOBase row of SaleOrderOnLaybyItems, linked to its
 * order through SaleOrderOnLaybyIdFK. Each line stores the item's key, code, name, colour and size
 * as text alongside its unit prices, quantity, discount, tax and totals. The class only stores
 * these figures and computes none of them, so whatever fills a row has to keep them consistent
 * with each other.
 */
#region Auto Generated code
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// DataContract class for the Database table SaleOrderOnLaybyItems
	/// </summary>
    [DataContract]
    [Table("SaleOrderOnLaybyItems")]
    public class SaleOrderOnLaybyItems : DAOBase
    {
        /// <summary>
        /// This id and SaleOrderOnLaybyIdFK both carry IsPrimaryKey = true in their DataMemberGuid
        /// metadata, while only this one has [Key].
        /// </summary>
        [Key()]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderOnLaybyItemIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderOnLaybyIdFK { get; set; }


        /// <summary>
        /// Integer serial for the line, stored as given; nothing in this class keeps it unique or
        /// in order.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }


        [MaxLength(300)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 300, IsNullable = true)]
        public string ItemName { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemColor { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemSize { get; set; }




        /// <summary>
        /// The configured, edited and final unit prices are three separate columns, so all three
        /// can be kept side by side on one line.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ConfiguredPricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal EditedPricePerUnit { get; set; }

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
        /// QuantitySold is a decimal, so fractional quantities such as 1.5 can be stored.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal QuantitySold { get; set; }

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
    }
}
#endregion

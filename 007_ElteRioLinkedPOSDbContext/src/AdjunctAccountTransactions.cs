/*
 * Maps one row of the AdjunctAccountTransactions table: an amount booked on an adjunct account at
 * a date, with its payment mode and optional links to a sale order and a payment transaction.
 * PaymentModeName is display text declared as not being a column. The empty constructor leaves
 * every member at its default.
 */
using System;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the  table Adjunct Account Transaction in the db  
    /// </summary>
    [DataContract]
	[Table("AdjunctAccountTransactions")]
	public class AdjunctAccountTransactions : DAOBase
	{
		/// <summary>
		/// Declaring properties
		/// </summary>

		[Key]
		[DataMember(IsPrimaryKey = true)]
		public string AccAccountTransactionsIdPK { get; set; }

		/// <summary>
		/// Holds an AdjunctAccount's AccAccountIdPK value, and the 36-character cap fits a GUID in
		/// hyphenated text form.
		/// </summary>
		[DataMember(IsNullable = true)]
        [MaxLength(36)]
        public string AccAccountIdFK { get; set; }

		[DataMember(IsNullable = true)]
		public decimal Amount { get; set; }


		[DataMember(IsNullable = true)]
		public DateTime TransactionDate { get; set; }

		[DataMember(IsNullable = true)]
		public int PaymentMode { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string PaymentModeName { get; set; }


        [DataMember(IsNullable = true)]
        [MaxLength(36)]
        public string PaymentModeUID { get; set; }

		[DataMember(IsNullable = true)]
		[MaxLength(36)]
		public string SaleOrderIdFK { get; set; }

		[DataMember(IsNullable = true)]
		[MaxLength(36)]

		public string PaymentTransactionIdFK { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AdjunctAccountTransactions()
		{
		}
	}
}

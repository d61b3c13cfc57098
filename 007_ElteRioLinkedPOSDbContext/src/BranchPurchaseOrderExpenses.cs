/*
 * Declares the BranchPurchaseOrderExpenses table, one row per expense. Each row has a Guid-string
 * key, a nullable Guid-string reference to a purchase order, a language code, a description of up
 * to 2000 characters and an amount.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.DbClient;
    using System;
    using System.Linq;

    /// <summary>
    /// A collection of expenses.
    /// It is a reference entity, from some DAO, related with BranchPurchaseOrder.
    /// </summary>
    [DataContract]
    [Table("BranchPurchaseOrderExpenses")]
    public class BranchPurchaseOrderExpenses : DAOBase
    {

        #region Properties

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderExpenseIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String PurchaseOrderIdFK { get; set; }

        /// <summary>
        /// The column is declared StringFixedLength with size 10, and MaxLength caps the property
        /// at the same 10 characters.
        /// </summary>
        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.StringFixedLength, DbSize = 10, IsNullable = true)]
        public string LanguageISO { get; set; }

        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true)]
        public string ExpenseDescription { get; set; }

        /// <summary>
        /// ExpenseAmount is decimal?, so an expense without an amount stays null rather than 0m.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal? ExpenseAmount { get; set; }

        #endregion
     }
}

/*
 * Maps one row of the PurchaseOrderExpenses table: one expense line with an optional description
 * and amount, attached to a purchase order through a required 36-character GUID string. Each
 * expense has its own GUID key, so a purchase order can have any number of expense rows.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Data Class of the table "PurchaseOrderExpenses"
    /// </summary>
    [DataContract]
    [Table("PurchaseOrderExpenses")]
    public class PurchaseOrderExpenses:DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey=true)]
        public string PurchaseOrderExpenseIdPK { get; set; }
        /// <summary>
        /// Required (IsNullable = false), so every expense must belong to a purchase order.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderIdFK { get; set; }
        /// <summary>
        /// Uses StringFixedLength with 10 characters, unlike the ANSI string columns elsewhere;
        /// shorter codes are padded to the full width by fixed-length column semantics.
        /// </summary>
        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.StringFixedLength, DbSize = 10, IsNullable = true)]
        public string LanguageISO { get; set; }
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 2000, IsNullable = true)]
        public string ExpenseDescription { get; set; }
        /// <summary>
        /// Nullable amount, so an expense row can exist with a description but no amount yet.
        /// </summary>
        [DataMember(IsNullable=true)]
        public decimal? ExpenseAmount { get; set; }

    }
}

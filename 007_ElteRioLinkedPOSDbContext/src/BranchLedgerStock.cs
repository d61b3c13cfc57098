/*
 * Declares the BranchLedgerStock table as a DAOBase-derived record of per-item ledger rows. It
 * follows the same scheme as BranchLedgerGeneral: Guid-string keys, integer office and desk
 * references with non-column name members, and the RowCRC, RowVersion and Ora_Rowscn trio at the
 * end. It differs in two ways: Debit, Credit and CreatedDate are nullable on the object too, and
 * it adds a chain of per-unit cost columns.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.DbClient;
    using System;

    /// <summary>
    /// Temp class to cover stock info.
    /// </summary>
    [DataContract]
    [Table("BranchLedgerStock")]
    public class BranchLedgerStock : DAOBase
    {

        #region Properties

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string LedgerStockIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String ItemIdFK { get; set; }

        /// <summary>
        /// SequenceNumber is declared nullable as a column, but the property is a non-nullable
        /// Int64, so an unset instance holds 0.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int64, IsNullable = true)]
        public Int64 SequenceNumber { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }

        /// <summary>
        /// The integer source type and the Guid-string LedgerStockSourceIdFK form a pair; unlike
        /// the general ledger, no non-column name member accompanies them.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int LedgerStockSourceTypeIdFK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String LedgerStockSourceIdFK { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string EntryDescription { get; set; }

        /// <summary>
        /// Debit and Credit are decimal? here, so an unset side stays null rather than 0m, unlike
        /// BranchLedgerGeneral.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal? Debit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal? Credit { get; set; }

        /// <summary>
        /// This cost breakdown has five plain decimals: cost, discount, taxable, tax and net per
        /// unit. Each is set independently, and nothing in this class derives NetCostPerUnit from
        /// the others.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostPerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostDiscountPerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostTaxablePerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal CostTaxPerUnit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal NetCostPerUnit { get; set; }

        /// <summary>
        /// This 36-character Guid-string shares its name with ItemStockTemp's ItemStockIdPK key,
        /// though no relation is declared here.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemStockIdFK { get; set; }

        /// <summary>
        /// CreatedDate is DateTime? here, so it stays null when unset instead of holding
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int? CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The Timestamp and ConcurrencyCheck attributes flag Ora_Rowscn as a concurrency value, as
        /// in the general ledger record.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        #endregion
     }
}

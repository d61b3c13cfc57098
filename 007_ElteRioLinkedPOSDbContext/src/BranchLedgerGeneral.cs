/*
 * Declares the BranchLedgerGeneral table as a DAOBase-derived record, with attributes giving each
 * value's database type, size, nullability and key role. Identifiers are strings of up to 36
 * characters marked as Guid members, while account type, office, desk and source type references
 * are integers. Several string members are flagged IgnoreCRUD and IsColumn = false, so they sit
 * beside the matching references outside the column set. The record holds no logic; its attributes
 * are the only rules it states.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.DbClient;
    using System;

    [DataContract]
    [Table("BranchLedgerGeneral")]
    public class BranchLedgerGeneral : DAOBase
    {

        #region Properties

        /// <summary>
        /// The primary key is a string rather than a Guid type; MaxLength(36) fits a Guid's
        /// hyphenated text form, 32 hex digits plus 4 hyphens.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string LedgerIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String AccountIdFK { get; set; }

        /// <summary>
        /// The column is declared nullable but the property is a plain int, so an instance built in
        /// code reads 0 until assigned; OfficeIdFK, SalesDeskIdFK and the other non-nullable value
        /// members marked IsNullable behave the same way.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int AccountTypeIdFK { get; set; }

        /// <summary>
        /// IgnoreCRUD together with IsColumn = false keeps this name out of the table's columns; it
        /// travels only on the object.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }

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
        /// Stored as an ANSI string of at most 20 characters, unlike the 36-character Guid-string
        /// identifiers.
        /// </summary>
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 20, IsNullable = true)]
        public string StartEndOfDayId { get; set; }

        /// <summary>
        /// TransactionNumber and EntrySequenceNumber are Int64, so they hold values beyond Int32's
        /// limit of 2,147,483,647.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int64, IsNullable = true)]
        public Int64 TransactionNumber { get; set; }

        [DataMember(DbType = enDbDataType.Int64, IsNullable = true)]
        public Int64 EntrySequenceNumber { get; set; }

        /// <summary>
        /// The integer source type and the Guid-string LedgerGeneralSourceSourceIdFK below form a
        /// pair; LedgerGeneralSourceTypeName is the non-column companion of the type.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public Int32 LedgerGeneralSourceTypeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn =false)]
        public string LedgerGeneralSourceTypeName { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String LedgerGeneralSourceSourceIdFK { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string EntryDescription { get; set; }

        /// <summary>
        /// Debit and Credit are non-nullable decimals, so a side that is never set reads 0m on the
        /// object.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal,  IsNullable = true)]
        public decimal Debit { get; set; }

        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal Credit { get; set; }

        /// <summary>
        /// PaymentMode is int?, so unlike the integer references above it can hold null on the
        /// object itself; PaymentModeName is its non-column companion.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int? PaymentMode { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string PaymentModeName { get; set; }                

        /// <summary>
        /// Card, bank or voucher text: names and titles are capped at 255 characters, while card,
        /// account and instrument numbers are capped at 50.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string CardOrBankOrVoucherName { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string  NameOnCardOrAccountTitle { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string CardOrAccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string InstrumentNumber { get; set; }

        /// <summary>
        /// Issue and expiry dates are DateTime?, so they can stay absent, while InstrumentAmount
        /// below is a plain decimal that reads 0m when unset.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? InstrumentIssueDate { get; set; }

        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? InstrumentExpiryDate { get; set; }

        [DataMember(DbType = enDbDataType.Decimal,  IsNullable = true)]
        public decimal InstrumentAmount { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string  ApprovalNumber { get; set; }

        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ApprovalDateTime { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ApprovalAuthority { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string Comments { get; set; }


        /// <summary>
        /// CreatedDate is a non-nullable DateTime here, so an unassigned instance holds
        /// DateTime.MinValue even though the column is declared nullable.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(DbType = enDbDataType.Int32, IsNullable = true)]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// RowCRC is declared as variable-length binary of up to 128 bytes.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// RowVersion is a nullable single byte, so its range is 0 to 255.
        /// </summary>
        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// The Timestamp and ConcurrencyCheck attributes flag Ora_Rowscn as a concurrency value; it
        /// is declared Binary and nullable.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        #endregion
     }
}

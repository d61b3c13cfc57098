/*
 * Maps one row of the Accounts table, a party record that holds identity, contact, address, tax,
 * bank, payment, credit and loyalty data in a single wide row. The key combines a 36-character
 * GUID string with the account type, and LinkedAccountIdFK can point to another account. Members
 * marked IgnoreCRUD and IsColumn = false carry lookup names for display and are never written to
 * the table. Row integrity and concurrency data, namely RowCRC, RowVersion and Ora_Rowscn, travel
 * with the row. The constructor sets three byte flags before any values are loaded.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Data Class of the table "Accounts"
    /// </summary>
    [DataContract]
    [Table("Accounts")]
    public partial class Accounts:DAOBase
    {
        /// <summary>
        /// GUID kept as a 36-character string, which fits the hyphenated text form; together with
        /// AccountTypeIdFK it forms a composite key, so the same GUID can appear under different
        /// account types.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey=true)]
        public string AccountIdPK { get; set; }
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int AccountTypeIdFK { get; set; }
        /// <summary>
        /// Optional GUID string of another account, with the same 36-character limit as the key.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string LinkedAccountIdFK { get; set; }
        /// <summary>
        /// Stored as a 64-bit integer (DbType Int64), unlike the 32-bit ids elsewhere.
        /// </summary>
        [DataMember(DbType = enDbDataType.Int64, IsNullable = true)]
        public Int64 RegistrationNumber { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string AccountCode { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string AccountTextId { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 255, IsNullable = true)]
        public string AccountName { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ProfileId { get; set; }
        [DataMember(IsNullable = true)]
        public int? SubHeadIdFK { get; set; }
        /// <summary>
        /// SubHeadName, MainHeadIdFK and MainHeadName are not columns; only SubHeadIdFK is stored,
        /// and the head data is expected to be filled by a join.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SubHeadName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int MainHeadIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string MainHeadName { get; set; }
        /// <summary>
        /// Each *IdFK column below that has a paired *Name property stores only the id; the name
        /// member is display-only.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        /// <summary>
        /// Two-character fixed-length ANSI code, matching the size of a two-letter ISO country
        /// code.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.AnsiStringFixedLength, DbSize = 2, IsNullable = true)]
        public string CountryISOFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryName { get; set; }
        [DataMember(IsNullable = true)]
        public int AccountStatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountStatusName { get; set; }
        [MaxLength(150)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 150, IsNullable = true)]
        public string Email { get; set; }
        [MaxLength(150)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 150, IsNullable = true)]
        public string Email2 { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string Phone { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string Mobile { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string Fax { get; set; }
        [DataMember(IsNullable = true)]
        public int GenderIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string GenderName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountTypeName { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 255, IsNullable = true)]
        public string ContactPersonName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string ContactPersonMobile { get; set; }
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 500, IsNullable = true)]
        public string PostalAddress { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 255, IsNullable = true)]
        public string City { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 255, IsNullable = true)]
        public string District { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string OfficeNumber { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }
        /// <summary>
        /// Two-character fixed-length code, the same shape as CountryISOFK.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.AnsiStringFixedLength, DbSize = 2, IsNullable = true)]
        public string LangauageISO { get; set; }
        [DataMember(IsNullable = true)]
        public int IdentityTypeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string IdentityTypeName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string IdentityNumber { get; set; }
        /// <summary>
        /// Nullable, so an account without an identity document can leave it unset instead of
        /// storing a placeholder date.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? IdentityExpiry { get; set; }
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 255, IsNullable = true)]
        public string BusinessName { get; set; }
        /// <summary>
        /// Opening credit and debit amounts are kept separately, and both may be null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? OpeningCR { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? OpeningDR { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string ZipCode { get; set; }
        /// <summary>
        /// Stored as an Image-typed binary column; DefaultImage below is display-only and is never
        /// saved, so callers can show it when Photograph is null.
        /// </summary>
        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] Photograph { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] DefaultImage { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }
        /// <summary>
        /// Rating is a nullable byte, so it has a range of 0–255 when set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? Rating { get; set; }
        [DataMember(IsNullable = true)]
        public byte BadgeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BadgeName { get; set; }
        /// <summary>
        /// EffectsBalanceSheet, Visible and Editable are byte flags rather than bools; the
        /// constructor sets their starting values.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte EffectsBalanceSheet { get; set; }
        [DataMember(IsNullable = true)]
        public byte Visible { get; set; }
        [DataMember(IsNullable = true)]
        public byte Editable { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// RowCRC (up to 128 bytes) and RowVersion are plain stored columns; only Ora_Rowscn below
        /// is marked as the concurrency token.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }
        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp and ConcurrencyCheck make this the optimistic concurrency value, the same
        /// arrangement used by AccountingStartEndOfDay.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string TINNumber { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string SaleTaxNumber { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string WithHoldingTax { get; set; }
        [DataMember(IsNullable = true)]
        public int? TaxStatus { get; set; }
        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 200, IsNullable = true)]
        public string BankAccountTitle { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string BankAccountNumber { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string IBAN { get; set; }
        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 200, IsNullable = true)]
        public string BankName { get; set; }
        /// <summary>
        /// This member carries only MaxLength, unlike its neighbours, which also declare a
        /// DataMember mapping.
        /// </summary>
        [MaxLength(100)]
        public string BranchCode { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 1000, IsNullable = true)]
        public string BranchAddress { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 100, IsNullable = true)]
        public string PaymentPeriod { get; set; }
        [DataMember(IsNullable = true)]
        public int? PaymentReceivingMethod { get; set; }
        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 200, IsNullable = true)]
        public string PaymentReceivingPersonName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string PaymentReceivingPersonNIC { get; set; }
        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 200, IsNullable = true)]
        public string OrderReceivingReferenceTool { get; set; }
        /// <summary>
        /// Credit limit and the loyalty points and amounts are all nullable, so null means no value
        /// has been recorded, which is different from zero.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? CreditLimit { get;  set; }
        [DataMember(IsNullable = true)]
        public decimal? RewardedLoyaltyPoints { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? RewardedLoyaltyAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? BalanceLoyaltyPoints { get;  set; }
        [DataMember(IsNullable = true)]
        public decimal? BalanceLoyaltyAmount { get; set; }

        /// <summary>
        /// A new instance starts with EffectsBalanceSheet = 1; Visible and Editable are set to 0,
        /// which is also what a byte would default to, so only EffectsBalanceSheet differs from the
        /// default value.
        /// </summary>
        public Accounts()
        {
            EffectsBalanceSheet = 1; Visible = 0; Editable = 0;
        }
    }
}

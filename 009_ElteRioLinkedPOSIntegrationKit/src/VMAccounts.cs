/*
 * Describes one ledger account with its contact, identity, tax, banking, loyalty and auditing
 * fields, plus a lighter statement row giving debits, credits and balance per account. A default
 * constructor marks the account as affecting the balance sheet, and a copy constructor fills a new
 * account from another. A third constructor builds the program's own accounts from a small integer
 * id. It turns the id into a 36-character account id, then looks the id up in ChartRanges to place
 * the account under a sub head and main head and to build its dotted account code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAccounts : ViewModels.ViewModelBase
    {
        /// <summary>
        /// Kept as a string, since the accounts the program creates itself use the GUID-form ids
        /// built below.
        /// </summary>
        public string AccountIdPK { get; set; }
        
        public string LinkedAccountIdFK { get; set; }
        public Nullable<long> RegistrationNumber { get; set; }
        [MaxLength(50)]
        public string AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountTextId { get; set; }
        [MaxLength(255)]
        public string AccountName { get; set; }

        public string ProfileId { get; set; }

        public int MainHeadIdFK { get; set; }
        public string MainHeadName { get; set; }
        
        public int SubHeadIdFK { get; set; }
        public string SubHeadName { get; set; }

        public int OfficeIdFK { get; set; }
        public string OfficeName { get; set; }

        [MaxLength(2)]
        public string CountryISOFK { get; set; }
        public string CountryName { get; set; }

        public int AccountStatusIdFK { get; set; }
        public string AccountStatusName { get; set; }

        [MaxLength(150)]
        public string Email { get; set; }
        [MaxLength(150)]
        public string Email2 { get; set; }
        [MaxLength(50)]
        public string Phone { get; set; }
        [MaxLength(50)]
        public string OfficeNumber { get; set; }
        [MaxLength(50)]
        public string Mobile { get; set; }
        [MaxLength(50)]
        public string Fax { get; set; }

        public int AccountTypeIdFK { get; set; }
        public string AccountTypeName { get; set; }

        public int GenderIdFK { get; set; }
        public string GenderName { get; set; }

        [MaxLength(255)]
        public string ContactPersonName { get; set; }
        public string ContactPersonMobile { get; set; }

        [MaxLength(255)]
        public string PostalAddress { get; set; }
        [MaxLength(255)]
        public string City { get; set; }
        [MaxLength(255)]
        public string District { get; set; }
        [MaxLength(255)]
        public string StateOrProvince { get; set; }
        [MaxLength(2)]
        public string LangauageISO { get; set; }
        
        public int IdentityTypeIdFK { get; set; }
        public string IdentityTypeName { get; set; }
        
        [MaxLength(50)]
        public string IdentityNumber { get; set; }
        public DateTime? IdentityExpiry { get; set; }

        [MaxLength(255)]
        public string BusinessName { get; set; }

        /// <summary>
        /// Opening credit and debit are nullable, so a missing opening amount can be told apart
        /// from an opening amount of zero.
        /// </summary>
        public decimal? OpeningCR { get; set; }
        public decimal? OpeningDR { get; set; }

        [MaxLength(50)]
        public string ZipCode { get; set; }

        public byte[] Photograph { get; set; }
        public byte[] DefaultImage { get; set; }

        [MaxLength(1000)]
        public string Comments { get; set; }

        public byte? Rating { get; set; }

        public byte BadgeIdFK { get; set; }
        public string BadgeName { get; set; }

        /// <summary>
        /// These three flags are bytes holding 1 or 0 rather than bools; the id-based constructor
        /// sets all three this way.
        /// </summary>
        public byte EffectsBalanceSheet { get; set; }
        public byte Visible { get; set; }
        public byte Editable { get; set; }
        
        public DateTime CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> ModifiedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public Nullable<byte> RowVersion { get; set; }

        /// <summary>
        /// Marked as the row's concurrency token. A mapping that honours Timestamp and
        /// ConcurrencyCheck compares it on update to detect a concurrent change, while RowCRC and
        /// RowVersion above are plain values.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        public Byte[] Ora_Rowscn { get; set; }

        [MaxLength(100)]
        public string TINNumber { get; set; }
        [MaxLength(100)]
        public string SaleTaxNumber { get; set; }
        [MaxLength(100)]
        public string WithHoldingTax { get; set; }
        public Nullable<int> TaxStatus { get; set; }
        public string TaxStatusName { get; set; }

        [MaxLength(100)]
        public string BankAccountTitle { get; set; }
        [MaxLength(100)]
        public string BankAccountNumber { get; set; }
        [MaxLength(100)]
        public string IBAN { get; set; }
        [MaxLength(100)]
        public string BankName { get; set; }
        [MaxLength(100)]
        public string BranchCode { get; set; }
        [MaxLength(100)]
        public string BranchAddress { get; set; }
        [MaxLength(100)]
        public string PaymentPeriod { get; set; }
        public Nullable<int> PaymentReceivingMethod { get; set; }
        public string PaymentReceivingMethodName { get; set; }
        [MaxLength(100)]
        public string PaymentReceivingPersonName { get; set; }
        [MaxLength(100)]
        public string PaymentReceivingPersonNIC { get; set; }
        [MaxLength(100)]
        public string OrderReceivingReferenceTool { get; set; }

        public Nullable<decimal> CreditLimit { get; set; }

        public Nullable<decimal> RewardedLoyaltyPoints { get; set; }
        public Nullable<decimal> RewardedLoyaltyAmount { get; set; }
        public Nullable<decimal> BalanceLoyaltyPoints { get; set; }
        public Nullable<decimal> BalanceLoyaltyAmount { get; set; }
        
        /// <summary>
        /// A new account affects the balance sheet unless told otherwise; every other field keeps
        /// its type's default.
        /// </summary>
        public VMAccounts()
        {
            EffectsBalanceSheet = 1;
        }

        /// <summary>
        /// Fills this instance from _Account through CValueIjector. It does not chain to the
        /// parameterless constructor, so EffectsBalanceSheet takes whatever the injection gives it
        /// rather than a default of 1.
        /// </summary>
        public VMAccounts(VMAccounts _Account)
        {
            CValueIjector.InjectFrom<VMAccounts>(this, _Account);
        }

        /// <summary>
        /// Builds one of the program's own accounts from its small id. Chaining to this() sets
        /// EffectsBalanceSheet to 1 before the other fields. The account is always visible and
        /// active; only Editable depends on the caller.
        /// </summary>
        public VMAccounts(int _AccountIdPK, string _AccountName, bool _Editable)
            : this()
        {
            // The program's own accounts carry GUID-length ids (sale and expense posting accept
            // only 36-character account ids): account 13 is 00000000-0000-0000-0000-000000000013.
            AccountIdPK = "00000000-0000-0000-0000-" + _AccountIdPK.ToString("000000000000");
            AccountTextId = _AccountName;
            AccountName = _AccountName;
            Editable = (byte)(_Editable ? 1 : 0);
            // Its sub head and code follow the id ranges POSConstants groups the accounts in; the
            // code is its group's code and the id, e.g. Sales Tax Payable 2000.1000.3000.3000.000000000038.
            var range = Array.Find(ChartRanges, r => _AccountIdPK <= r.LastId);
            // Array.Find returns the first ChartRanges entry whose LastId is at least the id, so
            // the entries must stay in ascending LastId order. Id 30 passes (29, 15, ...) and
            // lands on (30, 6, ...), which puts it under sub head 6, and an id of 0 or less takes
            // the first entry. Past 140 nothing matches and Find gives the default tuple, so the
            // sub head and main head become 0 and 1 and the code starts with just the dot.
            SubHeadIdFK = range.SubHead;
            // The main head follows from the sub head number in bands: below 20 gives 1, below 40
            // gives 2, below 60 gives 3, below 70 gives 4, below 99 gives 5, and 99 gives 6. Id 38
            // sits under sub head 23, so its main head is 2.
            MainHeadIdFK = range.SubHead < 20 ? 1 : range.SubHead < 40 ? 2 : range.SubHead < 60 ? 3 : range.SubHead < 70 ? 4 : range.SubHead < 99 ? 5 : 6;
            // The id is padded to twelve digits after its group code, so id 30 gets
            // 1000.1000.4000.1000.000000000030.
            AccountCode = range.Code + "." + _AccountIdPK.ToString("000000000000");
            Visible = 1;
            AccountStatusIdFK = (int)enAccountStatus.ACTIVE;
        }

        /// <summary>
        /// The program's own accounts by id: up to LastId they sit under SubHead, and their codes
        /// start with Code, the groups the accounts the program adds itself are coded under
        /// (customers 1000.1000.2000.1000, sales taxes 2000.1000.3000.3000, expenses 5000.*).
        /// </summary>
        private static readonly (int LastId, int SubHead, string Code)[] ChartRanges = {
            (1, 1, "1000.1000.0000.0000"), (10, 2, "1000.1000.1000.1000"), (13, 3, "1000.1000.2000.1000"), (15, 4, "1000.1000.3000.1000"),
            (16, 6, "1000.1000.4000.1000"), (18, 5, "1000.1000.5000.1000"), (21, 10, "1000.2000.0000.0000"), (22, 11, "1000.2000.1000.1000"),
            (23, 12, "1000.2000.2000.1000"), (24, 13, "1000.2000.3000.1000"), (28, 14, "1000.2000.4000.1000"), (29, 15, "1000.2000.5000.1000"),
            (30, 6, "1000.1000.4000.1000"), (31, 20, "2000.1000.0000.0000"), (35, 21, "2000.1000.1000.1000"), (36, 24, "2000.1000.4000.1000"),
            (37, 23, "2000.1000.3000.1000"), (38, 23, "2000.1000.3000.3000"), (41, 30, "2000.2000.0000.0000"), (42, 31, "2000.2000.1000.1000"),
            (43, 32, "2000.2000.2000.1000"), (47, 23, "2000.1000.3000.2000"), (52, 21, "2000.1000.1000.2000"), (58, 40, "3000.1000.1000.1000"),
            (60, 41, "3000.1000.2000.1000"), (61, 42, "3000.1000.3000.1000"), (62, 43, "3000.1000.4000.1000"), (64, 60, "4000.1000.1000.1000"),
            (69, 61, "4000.1000.2000.1000"), (70, 62, "4000.1000.3000.1000"), (79, 63, "4000.2000.1000.1000"), (80, 70, "5000.1000.0000.0000"),
            (91, 71, "5000.1000.1000.1000"), (105, 72, "5000.1000.2000.1000"), (116, 73, "5000.2000.1000.1000"), (121, 74, "5000.2000.2000.1000"),
            (140, 99, "6000.1000.1000.1000"),
        };

        /// <summary>
        /// Joins key, number and name into one line; a null field shows as empty text.
        /// </summary>
        public override string ToString()
        {
            return "PK = " + this.AccountIdPK + ", Account Number = " + this.AccountNumber + ", Name = " + this.AccountName;
        }
    }

    /// <summary>
    /// Per-account statement row with summed Debits and Credits and a Balance; unlike the financial
    /// statement item rows, it carries no head fields.
    /// </summary>
    public class VMAccountStatement : ViewModels.ViewModelBase
    {
        public string AccountIdPK { get; set; }
        public string AccountNumber { get; set; }
        public string AccountCode { get; set; }
        public string AccountName { get; set; }

        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public decimal Balance { get; set; }
    }
}

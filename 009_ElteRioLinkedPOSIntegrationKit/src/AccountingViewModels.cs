using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Carries the same members as VMAccountingMultiCurrency, so a change to one shape usually
    /// needs the matching change in the other for copies between them to stay complete.
    /// </summary>
    public class VMAccountingMultiCurrencyHistory : ViewModels.ViewModelBase
    {
        public string CurrencyISOFK { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyName2 { get; set; }
        public string CurrencySymbol { get; set; }
        public decimal CurrencyExchangeRate { get; set; }
        public DateTime CreatedDate { get; set; }
        public Int32 CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime ModifiedDate { get; set; }
        public Int32 ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public int DisplayOrder { get; set; }
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }

    /// <summary>
    /// One currency with its exchange rate and the ledger account it posts to; CurrencyISOFK refers
    /// to the currency by its ISO code.
    /// </summary>
    public class VMAccountingMultiCurrency : ViewModels.ViewModelBase
    {
        public string CurrencyISOFK { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencyName2 { get; set; }
        public string CurrencySymbol { get; set; }
        public decimal CurrencyExchangeRate { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int ModifiedBy { get; set; }
        public string ModifiedByName { get; set; }
        public int DisplayOrder { get; set; }
        public string AccountIdFK { get; set; }
        public string AccountCode { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }
    /// <summary>
    /// One drawer session for a sales desk; starting values are always present, while every closing
    /// total, difference and approval is nullable so an open session can be stored before it is
    /// ended or approved.
    /// </summary>
    public class AccountingStartEndOfDayViewModel : ViewModels.ViewModelBase
    {
        public string StartEndOfDayId { get; set; }
        public int OfficeIdFK { get; set; }
        public int SalesDeskIdFK { get; set; }
        public string SalesDeskName { get; set; }
        public DateTime StartedOn { get; set; }
        public int StartedByUserId { get; set; }
        public string StartedByUserName { get; set; }
        public decimal StartingCash { get; set; }
        public decimal? CashIn { get; set; }
        public decimal? CashOut { get; set; }
        public decimal? CashTotal { get; set; }
        public decimal? DebitCardTotal { get; set; }
        public decimal? CreditCardTotal { get; set; }
        public decimal? MobileMoneyTotal { get; set; }
        public decimal? ChequesTotal { get; set; }
        public decimal? GiftCardsTotal { get; set; }
        public decimal? OthersTotal { get; set; }
        public decimal? CashNonCashTotal { get; set; }
        public decimal? EndingCash { get; set; }
        public decimal? EndingDebitCard { get; set; }
        public decimal? EndingCreditCard { get; set; }
        public decimal? EndingMobileMoney { get; set; }
        public decimal? EndingChequeus { get; set; }
        public decimal? EndingGiftCards { get; set; }
        public decimal? EndingOthers { get; set; }
        public decimal? EndingCashNonCashTotal { get; set; }
        public decimal? CashDifference { get; set; }
        public decimal? NetDifference { get; set; }
        public DateTime? EndedOn { get; set; }
        public int? EndedByUserId { get; set; }
        public string Comments { get; set; }
        public int? ApprovedByUserId { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ApprovalComments { get; set; }
        public string EndingStatus { get; set; }
        public List<AccountingStartEndOfDayCashViewModel> Denominations { get; set; }
        public AccountingStartEndOfDayViewModel()
        {
            // Starting with an empty list means code that adds counts or iterates Denominations
            // never meets null on a new instance; a deserializer or caller can still assign null
            // afterwards.
            Denominations = new List<AccountingStartEndOfDayCashViewModel>();
        }
    }

    /// <summary>
    /// Adds no members; the separate type lets the opening and closing stages be handled by type
    /// while sharing one shape.
    /// </summary>
    public class AccountingStartOfDayViewModel : AccountingStartEndOfDayViewModel
    {

    }

    public class AccountingEndOfDayViewModel : AccountingStartEndOfDayViewModel
    {

    }
    /// <summary>
    /// One counted denomination line within a drawer session, linked back through StartEndOfDayId.
    /// </summary>
    public class AccountingStartEndOfDayCashViewModel : ViewModels.ViewModelBase
    {
        public string StartEndOfDayId { get; set; }
        public int EntryType { get; set; }
        public int DenominationId { get; set; }
        public decimal AccountingValue { get; set; }
        public int CountedUnits { get; set; }
        /// <summary>
        /// Callers are expected to keep this equal to AccountingValue times CountedUnits, for
        /// example 20 times 7 gives 140; nothing in this class enforces it.
        /// </summary>
        public decimal TotalValue { get; set; }
    }
    public class VMAccountingCurrencyDenominationViewModel : ViewModels.ViewModelBase
    {
        public int DenominationId { get; set; }
        public decimal AccountingValue { get; set; }
    }

    public class VMSaleOrderOnHoldItems : ViewModels.ViewModelBase
    {
        public string SaleOrderOnHoldItemIdPK { get; set; }
        /// <summary>
        /// Key and reference columns are capped at 36 characters, which is exactly the length of a
        /// GUID in its hyphenated text form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        public string SaleOrderOnHoldIdFK { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        public string ItemIdFK { get; set; }
        public int SerialNumber { get; set; }
        public decimal? ConfiguredPricePerUnit { get; set; }
        public decimal? EditedPricePerUnit { get; set; }
        /// <summary>
        /// Kept apart from ConfiguredPricePerUnit and EditedPricePerUnit so the configured price
        /// and any manual change both stay on record next to the price actually charged.
        /// </summary>
        public decimal? PricePerUnit { get; set; }
        public decimal? Quantity { get; set; }
        /// <summary>
        /// All amounts are nullable, so a total built from them must deal with missing values; a
        /// null Quantity makes a lifted multiplication null rather than zero.
        /// </summary>
        public decimal? ItemTotal { get; set; }
        public int? StatusIdFK { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// MaxLength here limits the byte array's length, not a string; a checksum longer than 128
        /// bytes fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(128)]
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        /// <summary>
        /// Timestamp together with ConcurrencyCheck makes a data framework that honours these
        /// attributes treat this value as the row version, so an update whose stored value no
        /// longer matches is rejected instead of overwriting another user's change.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Timestamp]
        [System.ComponentModel.DataAnnotations.ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }
    }
}


namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    /// <summary>
    /// A payment method lookup entry, with its display text held as an identifier of at most 50
    /// characters.
    /// </summary>
    public class LSTPaymentModes : ViewModelBase
    {
        public int PaymentModeIdPK { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string PaymentModeTextId { get; set; }
    }
    /// <summary>
    /// Registered details of an organisation, with logos kept as raw image bytes in three sizes.
    /// </summary>
    public class Organizations : ViewModelBase
    {
        /// <summary>
        /// Gets or sets the unique identifier for the organization.
        /// </summary>
        public int OrgIdPK { get; set; }

        /// <summary>
        /// Gets or sets the textual identifier for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string OrgLongNameTextId { get; set; }

        /// <summary>
        /// Gets or sets the textual identifier for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string OrgShortNameTextId { get; set; }
        /// <summary>
        /// Gets or sets the business sector identifier for the organization.
        /// </summary>
        public int? BusinessSectorIdFK { get; set; }

        /// <summary>
        /// Gets or sets the status identifier for the organization.
        /// </summary>
        public int StatusIdFK { get; set; }

        /// <summary>
        /// Gets or sets the registration number for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string OrgRegnNum { get; set; }

        /// <summary>
        /// Gets or sets the ISO code for the registration country.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(2)]
        public string OrgRegnCntryISO { get; set; }

        /// <summary>
        /// Gets or sets the state or province for the registration location.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(255)]
        public string OrgRegnStatOrProv { get; set; }

        /// <summary>
        /// Gets or sets the postal address for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string PostalAddress { get; set; }

        /// <summary>
        /// Gets or sets the phone number for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the fax number for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(255)]
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the small logo image byte array for the organization.
        /// </summary>
        public byte[] LogoSmall { get; set; }

        /// <summary>
        /// Gets or sets the medium logo image byte array for the organization.
        /// </summary>
        public byte[] LogoMedium { get; set; }

        /// <summary>
        /// Gets or sets the large logo image byte array for the organization.
        /// </summary>
        public byte[] LogoLarge { get; set; }

        /// <summary>
        /// Gets or sets the createed date for the organization.
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the createed by for the organization.
        /// </summary>
        public int CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the Modified date for the organization.
        /// </summary>
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy for the organization.
        /// </summary>
        public int ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the RowCRC  for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(128)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// Gets or sets the RowVersion for the organization.
        /// </summary>
        public int? RowVersion { get; set; }

        /// <summary>
        /// Gets or sets the Ora_Rowscn for the organization.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Timestamp]
        [System.ComponentModel.DataAnnotations.ConcurrencyCheck]
        public byte[] Ora_Rowscn { get; set; }

    }
}

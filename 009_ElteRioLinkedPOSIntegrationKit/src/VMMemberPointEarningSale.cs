using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// Points a sale earns for a member; activating it enters the points in the loyalty ledger.
    /// </summary>
    public class VMMemberPointEarningSale : ViewModelBase
    {
        public string AccountIdFK { get; set; }
        public string MemberPointsIdFK { get; set; }
        public string MemberPointEarningIdFK { get; set; }
        public int EarningCycle { get; set; }
        public decimal PointsEarned { get; set; }
        public decimal FirstCyclePointsEarned { get; set; }
        public decimal SubsequentCyclesPointsEarned { get; set; }
        public int NumberOfSubsequentCyclesEarned { get; set; }
        public decimal EarnedAmount { get; set; }
        public DateTime EarnedDate { get; set; }
        public string CreditNoteId { get; set; }
        public string CommentsOrNotes { get; set; }
        public int OfficeIdFK { get; set; }
        public int SaleDeskId { get; set; }
        public string InvoiceId { get; set; }
        public string InvoiceNumberLabel { get; set; }
        public decimal InvoiceAmount { get; set; }
        public VMMemberPointsAccountStatus MemberPointsAccountStatus { get; set; }
        public int? DiscountRuleId { get; set; }
        public int PaymentModeIdFK { get; set; }
        public int SchemeType { get; set; }
        public string SchemeTypeName { get; set; }
    }

    /// <summary>
    /// Outcome of activating an earning. EarnedBonusLoyaltyPoint stays null when the scheme grants
    /// no bonus.
    /// </summary>
    public class VMMemberPointEarningSaleResult : ViewModelBase
    {
        public enReturnCode ErrorCode { get; set; }
        public decimal? EarnedBonusLoyaltyPoint { get; set; }
    }

    /// <summary>
    /// Points a member redeems against a sale, taken from one earned batch.
    /// </summary>
    public class VMMemberPointRedeemed : ViewModelBase
    {
        public string AccountIdFK { get; set; }
        public string MemberPointsIdFK { get; set; }
        public string MemberPointEarningIdFK { get; set; }
        public string MemberPointDetailsEarningId { get; set; }
        public decimal PointsEarned { get; set; }
        public decimal FirstCyclePointsEarned { get; set; }
        public decimal SubsequentCyclesPointsEarned { get; set; }
        public int NumberOfSubsequentCyclesEarned { get; set; }
        public int EarningCycle { get; set; }
        public int PointsRedemptionReasonIdFK { get; set; }
        public string ReasonForPointsRedemption { get; set; }
        public decimal PointsRedeemed { get; set; }
        public decimal CashRedeemed { get; set; }
        public DateTime RedeemedDate { get; set; }
        public string CommentsOrNotes { get; set; }
        public int OfficeIdFK { get; set; }
        public int SaleDeskId { get; set; }
        public string CreditNoteId { get; set; }
        public string InvoiceId { get; set; }
        public string InvoiceNumberLabel { get; set; }
        public decimal InvoiceAmount { get; set; }
        public VMMemberPointsAccountStatus MemberPointsAccountStatus { get; set; }
        public int PaymentModeIdFK { get; set; }
        public int LoyaltyPointsRedeemedProcessingStatus { get; set; }
        public int SchemeType { get; set; }
        public string SchemeTypeName { get; set; }
    }
}

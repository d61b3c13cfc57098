using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    /// <summary>
    /// A member's loyalty points account as read from the loyalty ledger, with the sale it is read
    /// for. The earning list holds the points the sale is about to earn; the redeemable list holds
    /// the earned batches that still have points left, oldest first.
    /// </summary>
    public class VMMemberPointStatus : ViewModelBase
    {
        public enReturnCode ErrorCode { get; set; }
        public VMSaleOrder SaleOrder { get; set; }
        public VMMemberPointsAccountStatus MemberPointsAccountStatus { get; set; }
        public List<DTOMemberPointDetailsEarning> MemberPointDetailsEarningList { get; set; }
        public List<DTORedeemableMemberPointDetails> RedeemableMemberPointDetailsList { get; set; }

        public VMMemberPointStatus()
        {
            ErrorCode = enReturnCode.Success;
            MemberPointDetailsEarningList = new List<DTOMemberPointDetailsEarning>();
            RedeemableMemberPointDetailsList = new List<DTORedeemableMemberPointDetails>();
        }
    }

    /// <summary>
    /// The member's points totals together with the loyalty scheme they are earned under.
    /// </summary>
    public class VMMemberPointsAccountStatus : ViewModelBase
    {
        public VMMemberPoints MemberPoints { get; set; }
        public int SchemeType { get; set; }
        public string SchemeTypeName { get; set; }
    }

    /// <summary>
    /// Points totals of one customer account. The account is the member, so MemberPointsIdPK
    /// holds the account id.
    /// </summary>
    public class VMMemberPoints : ViewModelBase
    {
        public string MemberPointsIdPK { get; set; }
        public string AccountIdFK { get; set; }
        /// <summary>
        /// Sum of the points ever earned (the ledger's debits).
        /// </summary>
        public decimal TotalEarnedPoints { get; set; }
        public int LoyaltyPointsRedeemedProcessingStatus { get; set; }
    }

    /// <summary>
    /// One batch of earned points: a debit row of the loyalty ledger, or the points a sale is about
    /// to earn. A sale earns its points in a single cycle.
    /// </summary>
    public class DTOMemberPointDetailsEarning
    {
        public string MemberPointsDetailsEarningIdPK { get; set; }
        /// <summary>
        /// The sale (ledger source) that earned the points.
        /// </summary>
        public string MemberPointEarningIdFK { get; set; }
        public int EarningCycle { get; set; }
        public decimal PointsEarned { get; set; }
        public decimal FirstCyclePointsEarned { get; set; }
        public decimal SubsequentCyclesPointsEarned { get; set; }
        public int NumberOfSubsequentCyclesEarned { get; set; }
    }

    /// <summary>
    /// An earned batch with the points still left in it after the redemptions taken from it.
    /// </summary>
    public class DTORedeemableMemberPointDetails
    {
        public DTOMemberPointDetailsEarning MemberPointDetailsEarning { get; set; }
        public decimal BalanceRedeemablePoints { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// Members' loyalty points kept on the loyalty ledger: points earned are its debits, points
    /// redeemed its credits, and a member's balance is the account's debits less credits.
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region Member Points
        public VMMemberPointStatus MemberPointStatus(string _AccountId, string _SaleOrderId, string _Comments, decimal _InvoiceAmount, decimal _PointsToEarn, DateTime _Date)
        {
            VMMemberPointStatus status = GetMemberPointsAccountStatus(_AccountId, _Date, _InvoiceAmount);
            if (status.ErrorCode != enReturnCode.Success)
            {
                return status;
            }

            // The posted order gives the office, desk, invoice number and payment mode; if it
            // cannot be read, the given values describe it.
            VMSaleOrder saleOrder = null;
            if (GetSaleOrderOnly(ref saleOrder, _SaleOrderId) == enReturnCode.Success && saleOrder != null)
            {
                status.SaleOrder = saleOrder;
            }
            else
            {
                status.SaleOrder.SaleOrderIdPK = _SaleOrderId;
                status.SaleOrder.Comments = _Comments;
            }

            // The sale earns its points in one cycle.
            decimal points = Math.Round(_PointsToEarn, CLocale.DigitsAfterDecimalInAmount);
            if (points > 0.0M)
            {
                status.MemberPointDetailsEarningList.Add(new DTOMemberPointDetailsEarning
                {
                    MemberPointsDetailsEarningIdPK = Guid.NewGuid().ToString(),
                    MemberPointEarningIdFK = _SaleOrderId,
                    EarningCycle = 1,
                    PointsEarned = points,
                    FirstCyclePointsEarned = points,
                    SubsequentCyclesPointsEarned = 0.0M,
                    NumberOfSubsequentCyclesEarned = 0
                });
                status.MemberPointsAccountStatus.MemberPoints.TotalEarnedPoints += points;
            }
            return status;
        }

        public VMMemberPointStatus GetMemberPointsAccountStatus(string _AccountId, DateTime _Date, decimal _InvoiceAmount)
        {
            VMMemberPointStatus status = new VMMemberPointStatus();
            if (string.IsNullOrWhiteSpace(_AccountId))
            {
                status.ErrorCode = enReturnCode.MissingInputParameter;
                return status;
            }

            List<LedgerLoyalty> ledger = null;
            status.ErrorCode = m_DbContext.GetList(ref ledger, new { AccountIdFK = _AccountId });
            if (status.ErrorCode != enReturnCode.Success)
            {
                return status;
            }

            // Only entries made up to the end of _Date count.
            DateTime dayEnd = _Date.Date.AddDays(1);
            List<LedgerLoyalty> entries = (ledger ?? new List<LedgerLoyalty>()).Where(l => !l.CreatedDate.HasValue || l.CreatedDate.Value < dayEnd).OrderBy(l => l.CreatedDate).ToList();

            VMLoyaltyScheme scheme = Cache.LoyaltyScheme;
            status.SaleOrder = new VMSaleOrder
            {
                AccountIdFK = _AccountId,
                GrandTotal = _InvoiceAmount,
                OfficeIdFK = CurrentUser.CurrentOffice,
                SalesDeskIdFK = CurrentUser.CurrentSaleDesk
            };
            status.MemberPointsAccountStatus = new VMMemberPointsAccountStatus
            {
                MemberPoints = new VMMemberPoints
                {
                    MemberPointsIdPK = _AccountId,
                    AccountIdFK = _AccountId,
                    TotalEarnedPoints = entries.Sum(l => l.Debit),
                    LoyaltyPointsRedeemedProcessingStatus = 0
                },
                SchemeType = scheme.SchemeType,
                SchemeTypeName = scheme.SchemeTypeName
            };

            // Redemptions are taken from the oldest earned batches first; what a batch has left
            // is redeemable. For example batches of 100 and 50 with 120 redeemed leave 0 and 30.
            decimal redeemed = entries.Sum(l => l.Credit);
            foreach (LedgerLoyalty earned in entries.Where(l => l.Debit > 0.0M))
            {
                decimal taken = Math.Min(earned.Debit, redeemed);
                redeemed -= taken;
                if (earned.Debit - taken > 0.0M)
                {
                    status.RedeemableMemberPointDetailsList.Add(new DTORedeemableMemberPointDetails
                    {
                        MemberPointDetailsEarning = new DTOMemberPointDetailsEarning
                        {
                            MemberPointsDetailsEarningIdPK = earned.LedgerLoyaltyIdPK,
                            MemberPointEarningIdFK = earned.LedgerSourceIdFK,
                            EarningCycle = 1,
                            PointsEarned = earned.Debit,
                            FirstCyclePointsEarned = earned.Debit,
                            SubsequentCyclesPointsEarned = 0.0M,
                            NumberOfSubsequentCyclesEarned = 0
                        },
                        BalanceRedeemablePoints = earned.Debit - taken
                    });
                }
            }
            return status;
        }

        public VMMemberPointEarningSaleResult ActivateSalePointsEarningForMembershipAccounts(VMMemberPointEarningSale _EarningSale)
        {
            VMMemberPointEarningSaleResult result = new VMMemberPointEarningSaleResult();
            result.ErrorCode = m_DbContext.SaveUpdate(new LedgerLoyalty
            {
                LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _EarningSale.AccountIdFK,
                Debit = _EarningSale.PointsEarned,
                Credit = 0.0M,
                ConvertRewardNumberOfPoints = CRuntimeSettings.ConvertRewardNumberOfPoints,
                ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
                ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,
                DebitAmount = GetPointsCashValueInCurrency(_EarningSale.PointsEarned),
                CreditAmount = 0.0M,
                OfficeIdFK = _EarningSale.OfficeIdFK,
                SalesDeskIdFK = _EarningSale.SaleDeskId,
                LedgerSourceIdFK = _EarningSale.InvoiceId,
                EntryDescription = _EarningSale.SchemeTypeName,
                Comments = _EarningSale.CommentsOrNotes,
                ReferenceNumber = _EarningSale.InvoiceNumberLabel,
                CreatedBy = CurrentUser.UserId,
                CreatedDate = CUtility.GetCurrentDateTime()
            }, enEntityState.Added);
            if (result.ErrorCode == enReturnCode.Success)
            {
                result.ErrorCode = m_DbContext.UpdateLoyaltyPoints(_EarningSale.AccountIdFK);
            }
            return result;
        }

        /// <summary>
        /// The ledger is the record of the points, so the totals are worked out from it again; an
        /// earning that was never entered there no longer counts.
        /// </summary>
        public enReturnCode UpdateMemberPointsAccountStatus(VMMemberPoints _MemberPoints)
        {
            return m_DbContext.UpdateLoyaltyPoints(_MemberPoints.AccountIdFK);
        }

        /// <summary>
        /// Points times the conversion rate per point, rounded to the amount's decimals.
        /// </summary>
        public decimal GetPointsCashValueInCurrency(decimal _Points)
        {
            return Math.Round(_Points * CRuntimeSettings.ConversionRatePerPoint, CLocale.DigitsAfterDecimalInAmount);
        }

        public enReturnCode AddLoyaltyPointsRedeemedRecord(VMMemberPointRedeemed _PointsRedeemed)
        {
            enReturnCode rc = m_DbContext.SaveUpdate(new LedgerLoyalty
            {
                LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _PointsRedeemed.AccountIdFK,
                Debit = 0.0M,
                Credit = _PointsRedeemed.PointsRedeemed,
                ConvertRewardNumberOfPoints = CRuntimeSettings.ConvertRewardNumberOfPoints,
                ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
                ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,
                DebitAmount = 0.0M,
                CreditAmount = _PointsRedeemed.CashRedeemed,
                OfficeIdFK = _PointsRedeemed.OfficeIdFK,
                SalesDeskIdFK = _PointsRedeemed.SaleDeskId,
                LedgerSourceIdFK = _PointsRedeemed.InvoiceId,
                EntryDescription = _PointsRedeemed.ReasonForPointsRedemption,
                Comments = _PointsRedeemed.CommentsOrNotes,
                ReferenceNumber = _PointsRedeemed.InvoiceNumberLabel,
                CreatedBy = CurrentUser.UserId,
                CreatedDate = CUtility.GetCurrentDateTime()
            }, enEntityState.Added);
            if (rc == enReturnCode.Success)
            {
                rc = m_DbContext.UpdateLoyaltyPoints(_PointsRedeemed.AccountIdFK);
            }
            return rc;
        }

        public decimal GetValuedLoyaltyPoints(VMSaleOrder _SaleOrder, decimal _Points)
        {
            VMMemberPointStatus status = GetMemberPointsAccountStatus(_SaleOrder.AccountIdFK, DateTime.Today, _SaleOrder.GrandTotal);
            if (status.ErrorCode != enReturnCode.Success)
            {
                return 0.0M;
            }
            decimal points = Math.Min(_Points, status.RedeemableMemberPointDetailsList.Sum(r => r.BalanceRedeemablePoints));
            if (points <= 0.0M)
            {
                return 0.0M;
            }
            return Math.Min(GetPointsCashValueInCurrency(points), _SaleOrder.GrandTotal);
        }

        /// <summary>
        /// A copy of the loyalty amount discount for the given value, carrying the points it takes
        /// from the member; none when there is nothing to take off.
        /// </summary>
        public List<VMDiscountDefinitionSold> GetApplicableDiscountsAndCouponsForLoyaltyPointRedemption(VMSaleOrder _SaleOrder, decimal _RedeemAmount)
        {
            List<VMDiscountDefinitionSold> discounts = new List<VMDiscountDefinitionSold>();
            if (_RedeemAmount <= 0.0M || CRuntimeSettings.ConversionRatePerPoint <= 0.0M)
            {
                return discounts;
            }
            VMDiscountDefinitions loyaltyDiscount = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), Cache.LoyaltySpecialDiscountFixedDefination);
            loyaltyDiscount.DiscountAmountOrPercent = _RedeemAmount;
            loyaltyDiscount.LoyaltyPoints = Math.Round(_RedeemAmount / CRuntimeSettings.ConversionRatePerPoint, CLocale.DigitsAfterDecimalInAmount);
            loyaltyDiscount.StartedAt = DateTime.Today;
            loyaltyDiscount.EndedAt = DateTime.Today.AddDays(1).AddSeconds(-1);
            discounts.Add(new VMDiscountDefinitionSold(loyaltyDiscount));
            return discounts;
        }
        #endregion Member Points

        public List<VMAccountStatement> GetAccountStatementDailyBreakup(string _AccountId, short _FromDay, short _ToDay)
        {
            List<VMAccountStatement> statement = new List<VMAccountStatement>();
            DateTime yearStart = new DateTime(CUtility.GetCurrentDateTime().Year, 1, 1);
            List<LedgerGeneral> entries = null;
            if (m_DbContext.GetList(ref entries,
                "SELECT * FROM LedgerGeneral WHERE AccountIdFK=@AccountIdFK AND CreatedDate>=@FromDate AND CreatedDate<@ToDate",
                new { AccountIdFK = _AccountId, FromDate = yearStart.AddDays(_FromDay - 1), ToDate = yearStart.AddDays(_ToDay) }) != enReturnCode.Success)
            {
                return statement;
            }
            for (int day = _FromDay; day <= _ToDay; day++)
            {
                DateTime date = yearStart.AddDays(day - 1);
                List<LedgerGeneral> dayEntries = entries.Where(e => e.CreatedDate.HasValue && e.CreatedDate.Value.Date == date).ToList();
                VMAccountStatement dayStatement = new VMAccountStatement
                {
                    AccountIdPK = _AccountId,
                    Debits = dayEntries.Sum(e => e.Debit),
                    Credits = dayEntries.Sum(e => e.Credit)
                };
                dayStatement.Balance = dayStatement.Debits - dayStatement.Credits;
                statement.Add(dayStatement);
            }
            return statement;
        }

        /// <summary>
        /// The request is kept with the add-on requests, status 0 (not sent yet), for sending to
        /// head office later.
        /// </summary>
        public enReturnCode AddHQDataTalkRequest(DataTalkRequest _DataTalkRequest)
        {
            return m_DbContext.SaveUpdate(new AddOnsAndIntRequestsResponses
            {
                RequestsResponseId = Guid.NewGuid().ToString(),
                AddOnsAndIntegrationName = "HQ_DATA_TALK",
                SalesDeskIdFK = CurrentUser.CurrentSaleDesk,
                RequestDateTime = _DataTalkRequest.CreatedDateTime,
                RequestStatusIdFK = 0,
                RequestContent = JsonConvert.SerializeObject(_DataTalkRequest),
                Comments = _DataTalkRequest.RequestType
            }, enEntityState.Added);
        }
    }
}

/*
 * Handles the checkout side of property reservations: it applies loyalty discount rules to a
 * reservation's totals, posts the checkout to the database, and passes system job queries through
 * to the database context. ApplyPropertyLoyaltyDiscountRules changes the reservation in place.
 * PostPropertyOrder writes discount rows from the UnitDiscountAmountCalculated values that
 * ApplyPropertyLoyaltyDiscountRules fills in for the special fixed definition. PostPropertyOrder
 * collects its rows in one DbEntityList and saves them together at the end, but it saves payment
 * rows earlier in a transaction of their own.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using ElteRio.Common;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Data;

namespace ElteRio.LinkedPOS.AppContext
{
	public partial class CAppContext : CDisposable, ILinkedPOS
	{
        /// <summary>
        /// Only rules whose definition matches the cached special fixed definition get an amount;
        /// other rules add nothing here. Type 1 means a fixed amount and type 0 a percent of
        /// GrandSubTotal. Every computed amount goes into GrandDiscountAmount, and the whole
        /// GrandDiscountAmount is then taken off GrandTaxableSubTotal and GrandTotal. Because of
        /// that, a second call on the same reservation deducts the discount again.
        /// </summary>
        public enReturnCode ApplyPropertyLoyaltyDiscountRules(VMPropertyReservations _PropertyReservation)
		{
			enReturnCode loRetVal = enReturnCode.Success;
			#region Validating parameters passed
			if (_PropertyReservation == null)
			{
				return loRetVal = enReturnCode.Failed | enReturnCode.InvalidParameter;
			}
			#endregion

			// A null rule list counts as empty, so only the deduction after the loop runs.
			foreach (VMDiscountDefinitionSold loDiscountIssuedDefinition in _PropertyReservation.AppliedLoyaltyDiscountRuleList ?? Enumerable.Empty<VMDiscountDefinitionSold>())
			{
				VMDiscountDefinitions discountDefinition = loDiscountIssuedDefinition.DiscountDefinition;
				if (discountDefinition.DiscountDefinitionIdPK == Cache.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK)
				{
					// A type id other than 0 or 1 leaves UnitDiscountAmountCalculated as it was,
					// and that value is still added below.
					if (discountDefinition.DiscountTypeIdFK == 1)
					{
						loDiscountIssuedDefinition.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
					}
					else if (discountDefinition.DiscountTypeIdFK == 0)
					{
						// For example, a GrandSubTotal of 250.00 with 10 percent gives (250.00 /
						// 100) * 10 = 25.00, then rounds to the locale's decimal digits.
						loDiscountIssuedDefinition.UnitDiscountAmountCalculated = Math.Round(((_PropertyReservation.GrandSubTotal / 100.0m) * discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
					}

					if (loDiscountIssuedDefinition != null)
					{
						_PropertyReservation.GrandDiscountAmount = Math.Round(_PropertyReservation.GrandDiscountAmount + loDiscountIssuedDefinition.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
					}
				}
			}

			// Both branches take the full GrandDiscountAmount off, including any discount already
			// on the reservation before this call. The first branch only rounds the grand discount
			// once more beforehand.
			if (_PropertyReservation.AppliedLoyaltyDiscountRuleList?.Count > 0)
			{
				_PropertyReservation.GrandDiscountAmount = Math.Round(_PropertyReservation.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
				_PropertyReservation.GrandTaxableSubTotal = Math.Round((_PropertyReservation.GrandTaxableSubTotal - _PropertyReservation.GrandDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
				_PropertyReservation.GrandTotal = Math.Round((_PropertyReservation.GrandTotal - _PropertyReservation.GrandDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
			}
			else
			{
				_PropertyReservation.GrandTaxableSubTotal = Math.Round((_PropertyReservation.GrandTaxableSubTotal - _PropertyReservation.GrandDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
				_PropertyReservation.GrandTotal = Math.Round((_PropertyReservation.GrandTotal - _PropertyReservation.GrandDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
			}

			return loRetVal;
		}

		/// <summary>
		/// Only for ADD_NEW does this issue an invoice number, mark the reservation CHECKED_OUT,
		/// save payments, and build checkout ledger entries from billing rows and advances. Every
		/// action records loyalty points or loyalty discounts. Everything queued in
		/// loDoLedgerDbConnectorList is saved in a single transaction at the end.
		/// </summary>
		public enReturnCode PostPropertyOrder(VMPropertyReservations _PropertyReservation)
		{
			enReturnCode loRetVal = enReturnCode.Success;
			#region Validating parameters passed
			if (_PropertyReservation == null)
			{
				return loRetVal = enReturnCode.Failed | enReturnCode.InvalidParameter;
			}
			#endregion
			// One timestamp is reused for the invoice number, ModifiedDate, payment dates and
			// discount CreatedDate, so all rows from this checkout carry the same time.
			DateTime loDateTSerialNumber = DateTime.Now;
			DbEntityList loDoLedgerDbConnectorList = new DbEntityList();
			if (_PropertyReservation.Action == enAction.ADD_NEW)
			{
				int LintInvoiceNumber = 0;
				m_DbContext.GetNextCounter((int)enCounter.PropertyReservationInvoiceNumber, ref LintInvoiceNumber);
				// The invoice number is the two-digit year, then month and day as two digits each,
				// then office and sale desk as three digits each, then the counter as eight
				// digits. For example, office 7, desk 12 and counter 345 end the number with
				// "007012" followed by "00000345".
				_PropertyReservation.InvoiceNumber = String.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}", loDateTSerialNumber.Year.ToString().Substring(2), loDateTSerialNumber.Month, loDateTSerialNumber.Day, CurrentUser.CurrentOffice, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, LintInvoiceNumber);
				_PropertyReservation.PropertyReservationStatusIdFK = (int)enPropertyReservationStatus.CHECKED_OUT;
				_PropertyReservation.ModifiedBy = CurrentUser.UserId;
				_PropertyReservation.ModifiedByName = CurrentUser.FullName;
				_PropertyReservation.ModifiedDate = loDateTSerialNumber;

				PropertyReservations targetData = null;
				// A reservation that is not found returns InvalidParameter before any row is
				// saved.
				m_DbContext.GetFirstOrDefault(ref targetData, _PropertyReservation.PropertyReservationIdPK);
				if (targetData != null)
				{
					loDoLedgerDbConnectorList.Update(CValueIjector.InjectFrom<PropertyReservations>(new PropertyReservations(), _PropertyReservation));
				}
				else
				{
					return loRetVal = enReturnCode.Failed | enReturnCode.InvalidParameter;
				}

				if (_PropertyReservation.PaymentInfoList?.Count > 0)
				{
					// Saving the PropertyReservation Payment
					DbEntityList loDbEntityList = new DbEntityList();
					PropertyReservationPayments propertyReservationPayments = null;
					List<LedgerGeneral> plgAccountSettingsList = null;
					foreach (VMPaymentInfo loItem in _PropertyReservation.PaymentInfoList)
					{
						CAccountingManager.CreatePropertyReservationPaymentLedgerEntries(_PropertyReservation, loItem, plgAccountSettingsList, enPaymentReceiptMode.COMPLETE, loDbEntityList);
						// Payment ledger entries go into the payment list, but foreign currency
						// entries go into the main list, using the transaction number left by the
						// previous call.
						CAccountingManager.CreateForeignCurrencyPropertyReservationLedgerEntries(_PropertyReservation, CAccountingManager.LastTransactionNumber, loDoLedgerDbConnectorList);
						loDbEntityList.Insert(propertyReservationPayments = new PropertyReservationPayments()
						{
							PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(),
							StartEndOfDayId = loItem.StartEndOfDayId,
							PropertyReservationIdFK = _PropertyReservation.PropertyReservationIdPK,
							Description = CLocale.GetTextByName("PAYMENT_ON_CHECKOUT", "Payment on Check Out"),
							PaymentDate = loDateTSerialNumber,
							PaymentMode = loItem.PaymentMode,
							PaymentModeName = loItem.PaymentModeName,
							Amount = loItem.SettledAmount,
							Comments = loItem.Comments,
							LedgerIdFK = loItem.LedgerIdFK
						});
						// The saved payment is copied onto the reservation's own payment
						// collection, so callers see it without reloading.
						_PropertyReservation.PropertyReservationPayments.Add(CValueIjector.InjectFrom<VMPropertyReservationPayments>(new VMPropertyReservationPayments(), propertyReservationPayments));
					}

					if (loDbEntityList.Count > 0)
					{
						// Payments are committed here, before the main transaction. If this save
						// fails, the method returns and the reservation update is not saved.
						loRetVal = m_DbContext.SaveUpdateTransaction(loDbEntityList);
					}
					if (loRetVal != enReturnCode.Success)
					{
						return loRetVal;
					}
				}
				List<VMPropertyReservationBilling> lPropertyReservationBillingList = new List<VMPropertyReservationBilling>();
				List<PropertyReservationBilling> eoPropertyReservationBillingList = null;
				// A null result becomes an empty list. The return code is overwritten by later
				// calls, so a failed read here does not stop the checkout.
				loRetVal = m_DbContext.GetList(ref eoPropertyReservationBillingList, new pfPropertyReservationBilling(_PropertyReservation.PropertyReservationIdPK));
				if (eoPropertyReservationBillingList == null)
				{
					eoPropertyReservationBillingList = new List<PropertyReservationBilling>();
				}

				if (eoPropertyReservationBillingList.Count > 0)
				{
					List<PropertyReservationBillTaxes> eoPropertyReservationBillTaxesList = null;
					loRetVal = m_DbContext.GetPropertyReservationBillingTaxes(_PropertyReservation.PropertyReservationIdPK, ref eoPropertyReservationBillTaxesList);
					if (eoPropertyReservationBillTaxesList == null)
					{
						eoPropertyReservationBillTaxesList = new List<PropertyReservationBillTaxes>();
					}

					VMPropertyReservationBilling loPropertyReservationBilling = null;
					foreach (PropertyReservationBilling doPropertyReservationBilling in eoPropertyReservationBillingList)
					{
						lPropertyReservationBillingList.Add(loPropertyReservationBilling = CValueIjector.InjectFrom<VMPropertyReservationBilling>(new VMPropertyReservationBilling(), doPropertyReservationBilling));
						// Taxes are matched to their billing row by id, ignoring case.
						List<PropertyReservationBillTaxes> loBillingTaxList = eoPropertyReservationBillTaxesList.FindAll(prb => string.Compare(prb.PropertyReservationBillingIdFK, doPropertyReservationBilling.PropertyReservationBillingIdPK, true) == 0);
						if (loBillingTaxList?.Count > 0)
						{
							foreach (PropertyReservationBillTaxes item in loBillingTaxList)
							{
								loPropertyReservationBilling.PropertyReservationBillTaxes.Add(CValueIjector.InjectFrom<VMPropertyReservationBillTaxes>(new VMPropertyReservationBillTaxes(), item));
							}
						}
					}
				}


				List<LedgerGeneral> eoAccountsabledList = null;
				// Existing entries on the advances-from-customers account for this reservation are
				// passed into the checkout entries.
				loRetVal = m_DbContext.GetList(ref eoAccountsabledList, new pfTransactionLedger(_PropertyReservation.PropertyReservationIdPK, POSConstants.ACCOUNT_Advances_From_Customers.AccountIdPK));
				if (eoAccountsabledList == null)
				{
					eoAccountsabledList = new List<LedgerGeneral>();
				}

				CAccountingManager.CreatePropertyReservationCheckOutLedgerEntries(_PropertyReservation, eoAccountsabledList, lPropertyReservationBillingList, enPaymentReceiptMode.COMPLETE, CurrentUser, CAccountingManager.LastTransactionNumber, loDoLedgerDbConnectorList);

			}

			// Earned loyalty points are recorded only when no loyalty discount rule was applied,
			// so one checkout either earns points or redeems a discount.
			if (_PropertyReservation.LoyaltyPoints != null)
			{
				if (_PropertyReservation.AppliedLoyaltyDiscountRuleList == null || _PropertyReservation.AppliedLoyaltyDiscountRuleList.Count == 0)
				{
					_PropertyReservation.LoyaltyPoints.LedgerSourceIdFK = _PropertyReservation.PropertyReservationIdPK;
					loDoLedgerDbConnectorList.Insert(CValueIjector.InjectFrom<LedgerLoyalty>(new LedgerLoyalty(), _PropertyReservation.LoyaltyPoints));
				}
			}

			if (_PropertyReservation.AppliedLoyaltyDiscountRuleList?.Count > 0)
			{
				foreach (VMDiscountDefinitionSold loDiscountIssuedDefinition in _PropertyReservation.AppliedLoyaltyDiscountRuleList)
				{
					// Each applied rule gets one discount row. The Stopwatch timestamp gives
					// SequenceNumber a value that rises as rows are created.
					PropertyReservationDiscounts loPropertyReservationDiscounts = new PropertyReservationDiscounts
					{
						PropertyResrvationDiscountIdPK = Guid.NewGuid().ToString(),
						SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
						PropertyReservationIdFK = _PropertyReservation.PropertyReservationIdPK,
						DiscountDefinitionIdFK = loDiscountIssuedDefinition.DiscountDefinition.DiscountDefinitionIdPK,
						SpecialDiscountAmountOrPercent = 0.0m,
						DiscountAmount = loDiscountIssuedDefinition.UnitDiscountAmountCalculated,
						CreatedBy = CurrentUser.UserId,
						CreatedDate = loDateTSerialNumber
					};

					// Only the special fixed definition stores its amount or percent and credits
					// the loyalty ledger with the definition's LoyaltyPoints. Other definitions
					// keep SpecialDiscountAmountOrPercent at 0.
					if (loDiscountIssuedDefinition.DiscountDefinition.DiscountDefinitionIdPK == Cache.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK)
					{
						loPropertyReservationDiscounts.SpecialDiscountAmountOrPercent = loDiscountIssuedDefinition.DiscountDefinition.DiscountAmountOrPercent;
						loDoLedgerDbConnectorList.Insert(new LedgerLoyalty()
						{
							LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
							AccountIdFK = _PropertyReservation.AccountIdFK,
							Debit = 0.0m,
							Credit = loDiscountIssuedDefinition.DiscountDefinition.LoyaltyPoints,
							ConvertRewardNumberOfPoints = CRuntimeSettings.ConvertRewardNumberOfPoints,
							ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
							ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,
							DebitAmount = 0.0m,
							CreditAmount = loDiscountIssuedDefinition.DiscountDefinition.DiscountAmountOrPercent,
							OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
							SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
							CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
							CreatedDate = CUtility.GetCurrentDateTime(),
							LedgerSourceIdFK = _PropertyReservation.PropertyReservationIdPK
						});
					}
					
					loDoLedgerDbConnectorList.Insert(loPropertyReservationDiscounts);
				}
			}
			// UpdateLoyaltyPoints runs whatever this save returns, and the save's code is what the
			// method returns.
			loRetVal = m_DbContext.SaveUpdateTransaction(loDoLedgerDbConnectorList);
			m_DbContext.UpdateLoyaltyPoints(null);
			return loRetVal;
		}

		/// <summary>
		/// Passes the filters straight to the database context, which fills the table.
		/// </summary>
		public enReturnCode GetSystemJobList(List<CDFilter> _FilterList, ref DataTable _SystemJobsList)
		{
			return m_DbContext.GetSystemJobList(_FilterList, ref _SystemJobsList);
		}
	}
}

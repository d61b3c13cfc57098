using System;
using TenTec.Windows.iGridLib;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;

#if MSSQL
using ElteRio.MsSqlServer.LinkedPOS.IntegrationKit;
#elif ORACLE
using ElteRio.Oracle.LinkedPOS.IntegrationKit;
#elif MYSQL
using ElteRio.MySql.LinkedPOS.IntegrationKit;
#else
using ElteRio.LinkedPOS.IntegrationKit;
#endif
using System.Data.SqlClient;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;

#pragma warning disable 414

namespace ElteRio.LinkedPOS
{
	public partial class RestuOrderGrid : UserControl
	{
		public void btnADD_Click(Object sender, EventArgs e)
		{
			m_MenuModifier = enRestuMenuModifiers.NONE;

			if (dgvRestuOrder.CurrentRow == null)
			{
				return;
			}

			m_MenuModifier = enRestuMenuModifiers.ADD;
		}

		public void btnEXTRA_Click(Object sender, EventArgs e)
		{
			m_MenuModifier = enRestuMenuModifiers.NONE;

			if (dgvRestuOrder.CurrentRow == null)
			{
				return;
			}

			m_MenuModifier = enRestuMenuModifiers.EXTRA;
		}

		public void btnLIGHT_Click(Object sender, EventArgs e)
		{
			m_MenuModifier = enRestuMenuModifiers.NONE;

			if (dgvRestuOrder.CurrentRow == null)
			{
				return;
			}

			m_MenuModifier = enRestuMenuModifiers.LIGHT;
		}

		public void btnNO_Click(Object sender, EventArgs e)
		{
			m_MenuModifier = enRestuMenuModifiers.NONE;

			if (dgvRestuOrder.CurrentRow == null)
			{
				return;
			}

			m_MenuModifier = enRestuMenuModifiers.NO;
		}

		public void btnFREE_Click(Object sender, EventArgs e)
		{
			m_MenuModifier = enRestuMenuModifiers.NONE;

			if (dgvRestuOrder.CurrentRow == null)
			{
				return;
			}

			m_MenuModifier = enRestuMenuModifiers.FREE;
		}

		public void btnPay_Click(Object sender, EventArgs e)
		{
			if (RestuOrder == null)
			{
				return;
			}

			if (RestuOrder.GrandTotal <= 0m)
			{
				return;
			}

			if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
			{
				Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));

				return;
			}

			if (RestuOrder.Action == enAction.Add)
			{
				btnSave_Click(sender, e);
			}

			if (IsRestuOrderOpen(RestuOrder))
			{
				if (RestuOrder.Action == enAction.Edit)
				{
					if (!ValidateTimeStamp())
					{
						return;
					}

					btnSave_Click(sender, e);
				}

				SortedList<int, VMRestuOrderPaymentSplit> orderPaymentSplitList = null;

				if (OrderSourceType == enRestuOrderSourceType.HomeDelivery)
				{
					if (OrderDeliveryAddress == null)
					{
						Msg.Err(CLocale.GetTextByName("DELIVERY_ADDRESS_EMPTY", "Delivery Address must be provided."));
						return;
					}

					if (OrderDeliveryDetails == null || OrderDeliveryDetails.DeliveredBy == null || OrderDeliveryDetails.DeliveredBy <= 0)
					{
						Msg.Err(CLocale.GetTextByName("DELIVERY_RIDER_NOT_SELECTED", "Delivery Rider not selected. Please select a Delivery Rider."));
						return;
					}
				}

				if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 129) != enReturnCode.None)
				{
					Msg.Err(CLocale.GetTextByName(enReturnCode.PermUserUnsufficientAccessibility.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PermUserUnsufficientAccessibility]));

					CUserAuth.SwitchUserForce(FindForm());

					return;
				}

				if (CRuntimeSettings.PropertyManagementFeatureEnabled && !CAppConfig.RestuSalesOnPaymentPropertySelection_DoNotShowAgain)
				{
					if (RestuOrder.OrderSourceTypeIdFK == 3 && !String.IsNullOrWhiteSpace(RestuOrder.PropertyReservationIdFK))
					{
						CClientContext.Current.LinkedPOS.GetPropertyReservation(RestuOrder.PropertyReservationIdFK, ref m_PropertyReservation);

						RestuOrder.PropertyReservation = m_PropertyReservation;
						RestuOrder.RestuOrderFor = m_RestuOrderFor = enRestuOrderFor.Property;
						RestuOrder.AccountIdFK = null;

						String billNote = "";
						if (DialogResult.OK != InputBox.ShowInputBox(ref billNote, "", true, CLocale.GetTextByName("ENTER_BILL_NOTE", "Please enter bill note..."), CLocale.GetTextByName("BILL_NOTE", "Bill Note")))
						{
							RestuOrder.PropertyReservationIdFK = null;
							Msg.Err(CLocale.GetTextByName("ERR_BILL_NOTE_EMPTY", "Bill note empty. Please enter bill note."));
							return;
						}

						if (!String.IsNullOrWhiteSpace(billNote))
						{
							RestuOrder.PropertyBillNote = CLocale.GetTextByName("FOOD_BILL", "Food bill") + " "
								+ CFormatHelper.FormDateTime(DateTime.Now, CLocale.DateTimeFormat) + " {" + billNote + "}";
						}
						else
						{
							RestuOrder.PropertyBillNote = CLocale.GetTextByName("FOOD_BILL", "Food bill") + " "
								+ CFormatHelper.FormDateTime(DateTime.Now, CLocale.DateTimeFormat);
						}
					}
					else if (String.IsNullOrWhiteSpace(RestuOrder.PropertyReservationIdFK))
					{
						if (RestuOrder.AccountIdFK == null || String.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
						{
							using (CustomerAndPropertyLookupDialog customerAndPropertyLookupDialog = new CustomerAndPropertyLookupDialog())
							{
								if (customerAndPropertyLookupDialog.ShowDialog(FindForm()) == DialogResult.OK)
								{
									RestuOrder.RestuOrderFor = m_RestuOrderFor = customerAndPropertyLookupDialog.RestuOrderFor;

									m_Customer = customerAndPropertyLookupDialog.Account;
									RestuOrder.PropertyReservation = m_PropertyReservation = customerAndPropertyLookupDialog.PropertyReservation;

									if (m_RestuOrderFor == enRestuOrderFor.Property)
									{
										RestuOrder.PropertyReservationIdFK = m_PropertyReservation.PropertyReservationIdPK;
										RestuOrder.AccountIdFK = null;

										String billNote = "";
										if (DialogResult.OK != InputBox.ShowInputBox(ref billNote, "", true, CLocale.GetTextByName("ENTER_BILL_NOTE", "Please enter bill note..."), CLocale.GetTextByName("BILL_NOTE", "Bill Note")))
										{
											RestuOrder.PropertyReservationIdFK = null;
											Msg.Err(CLocale.GetTextByName("ERR_BILL_NOTE_EMPTY", "Bill note empty. Please enter bill note."));
											return;
										}

										RestuOrder.PropertyBillNote = billNote;
									}
									else
									{
										RestuOrder.AccountIdFK = m_Customer.AccountIdPK;
										RestuOrder.AccountNumber = m_Customer.AccountNumber;
										RestuOrder.AccountName = m_Customer.AccountName;
										RestuOrder.Mobile = m_Customer.Mobile;
										RestuOrder.PropertyReservationIdFK = null;
									}
								}
							}
						}
					}
				}


				CClientContext.Current.LinkedPOS.GetRestuOrderPaymentSplit(RestuOrder.RestuOrderIdPK, ref orderPaymentSplitList);

				lock (SyncLocker)
				{
					using (PaymentReceiptAdvDialog paymentReceiptAdvDialog = new PaymentReceiptAdvDialog
					{
						_DueAmount = RestuOrder.UnpaidUnsettled,
						_DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
						_Account = Customer,
						_AllowForeignCurrencies = CRuntimeSettings.EnableForeignCurrencies,

						_AllowLoyaltyRedemption = CRuntimeSettings.LoyaltyProgramFeatureEnabled,

						_AllowSplitPayment = true
					})
					{
						// Redeemed points become the loyalty discount rule of the order, which is
						// finalized again; the dialog's due amount is lowered to the new unpaid total.
						paymentReceiptAdvDialog.OnRedeemLoyaltyPoints += (points) =>
						{
							VMSaleOrder pointsOrder = new VMSaleOrder() { AccountIdFK = RestuOrder.AccountIdFK, GrandTotal = RestuOrder.GrandTotal };
							RestuOrder.AppliedLoyaltyDiscountRuleList = CClientContext.Current.LinkedPOS.GetApplicableDiscountsAndCouponsForLoyaltyPointRedemption(
								pointsOrder,
								CClientContext.Current.LinkedPOS.GetValuedLoyaltyPoints(pointsOrder, points));
							if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count == 0)
								return false;

							RestuOrder.HasCustomizedDiscountRules = 1;
							CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
							paymentReceiptAdvDialog._DueAmount = RestuOrder.UnpaidUnsettled;
							return true;
						};

						paymentReceiptAdvDialog.ShowDialog(FindForm());

						if (paymentReceiptAdvDialog.Result == enDialogResult.FX)
						{
							// Paying in foreign currency
							using (PaymentReceiptFxDialog paymentReceiptFxDialog = new PaymentReceiptFxDialog()
							{
								_DueAmount = RestuOrder.UnpaidUnsettled,
								_DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
								_Account = Customer
							})
							{
								if (paymentReceiptFxDialog.ShowDialog(FindForm()) == DialogResult.OK)
								{
									RestuOrder.PaidSettled = paymentReceiptFxDialog._PaidSettledAmount;
									RestuOrder.UnpaidUnsettled = paymentReceiptFxDialog._UnpaidUnsettledAmount;
									RestuOrder.TotalOfRcvdInstruments = paymentReceiptFxDialog._TotalOfRcvdInstruments;
									RestuOrder.ChangeReturnedAsCash = paymentReceiptFxDialog._ChangeReturnedAsCash;

									RestuOrder.PaymentInfoList = paymentReceiptFxDialog._PaymentInfoList;
									RestuOrder.PaymentInfoFXList = paymentReceiptFxDialog._PaymentInfoFXList;

									if (m_RestuOrderFor != enRestuOrderFor.Property)
									{
										RestuOrder.AccountIdFK = paymentReceiptFxDialog._Account.AccountIdPK;
										RestuOrder.AccountNumber = paymentReceiptFxDialog._Account.AccountNumber;
										RestuOrder.AccountName = paymentReceiptFxDialog._Account.AccountName;
										RestuOrder.Mobile = paymentReceiptFxDialog._Account.Mobile;
										RestuOrder.PropertyReservationIdFK = null;
									}
								}
								else
								{
									return;
								}
							}
						}
						else if (paymentReceiptAdvDialog.Result == enDialogResult.Split)
						{
							using (PaymentReceiptSplitDialog paymentReceiptSplitDialog = new PaymentReceiptSplitDialog()
							{
								_RestuOrderId = RestuOrder.RestuOrderIdPK,
								_DueAmount = RestuOrder.GrandTotal,
								Customer = Customer,
								PropertyReservation = PropertyReservation,
								DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
								OrderPaymentSplitList = orderPaymentSplitList
							})
							{
								if (paymentReceiptSplitDialog.ShowDialog(FindForm()) == DialogResult.OK)
								{
									RestuOrder.PaidSettled = paymentReceiptSplitDialog._PaidSettledAmount;
									RestuOrder.UnpaidUnsettled = paymentReceiptSplitDialog._UnpaidUnsettledAmount;
									RestuOrder.TotalOfRcvdInstruments = paymentReceiptSplitDialog._PaidSettledAmount;
									RestuOrder.ChangeReturnedAsCash = paymentReceiptSplitDialog._ChangeReturnedAsCash;

									if (RestuOrder.ChangeReturnedAsCash < 0m)
										RestuOrder.ChangeReturnedAsCash = 0m;

									RestuOrder.PaymentInfoList = paymentReceiptSplitDialog._PaymentInfoList;

									if (m_RestuOrderFor != enRestuOrderFor.Property)
									{
										RestuOrder.AccountIdFK = paymentReceiptSplitDialog.Customer.AccountIdPK;
										RestuOrder.AccountNumber = paymentReceiptSplitDialog.Customer.AccountNumber;
										RestuOrder.AccountName = paymentReceiptSplitDialog.Customer.AccountName;
										RestuOrder.Mobile = paymentReceiptSplitDialog.Customer.Mobile;
										RestuOrder.PropertyReservationIdFK = null;
									}
								}
								else
								{
									return;
								}
							}
						}
						else if (paymentReceiptAdvDialog.Result == enDialogResult.OK)
						{
							RestuOrder.PaidSettled = paymentReceiptAdvDialog._PaidSettledAmount;
							RestuOrder.UnpaidUnsettled = paymentReceiptAdvDialog._UnpaidUnsettledAmount;
							RestuOrder.TotalOfRcvdInstruments = paymentReceiptAdvDialog._TotalOfRcvdInstruments;
							RestuOrder.ChangeReturnedAsCash = paymentReceiptAdvDialog._ChangeReturnedAsCash;

							RestuOrder.PaymentInfoList = paymentReceiptAdvDialog._PaymentInfoList;

							if (m_RestuOrderFor != enRestuOrderFor.Property)
							{
								RestuOrder.AccountIdFK = paymentReceiptAdvDialog._Account.AccountIdPK;
								RestuOrder.AccountNumber = paymentReceiptAdvDialog._Account.AccountNumber;
								RestuOrder.AccountName = paymentReceiptAdvDialog._Account.AccountName;
								RestuOrder.Mobile = paymentReceiptAdvDialog._Account.Mobile;
								RestuOrder.PropertyReservationIdFK = null;
							}
						}
						else
						{
							if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
							{
								RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

								CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
							}

							return;
						}
					}

					if (RestuOrder.AccountIdFK == null)
					{
						RestuOrder.AccountIdFK = m_Customer.AccountIdPK;
						RestuOrder.AccountNumber = m_Customer.AccountNumber;
						RestuOrder.AccountName = m_Customer.AccountName;
						RestuOrder.Mobile = m_Customer.Mobile;
					}
				}


				RestuOrder.OrderTypeIdFK = 0;
				RestuOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
				RestuOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
				RestuOrder.SalesDeskIdFK = CAppConfig.SalesDeskId;

				if (RestuOrder.PaymentInfoList == null || RestuOrder.PaymentInfoList.Count == 0)
				{
					RestuOrder.PaymentModeIdFK = 0;
				}
				else if (RestuOrder.PaymentInfoList.Count == 1 && RestuOrder.PaidSettled >= RestuOrder.GrandTotal)
				{
					RestuOrder.PaymentModeIdFK = RestuOrder.PaymentInfoList[0].PaymentMode;
				}
				else if (RestuOrder.PaymentInfoList.Count > 1 && RestuOrder.PaidSettled >= RestuOrder.GrandTotal)
				{
					RestuOrder.PaymentModeIdFK = 8;
				}
				else if (RestuOrder.PaymentInfoList.Count > 1 && RestuOrder.PaidSettled < RestuOrder.GrandTotal)
				{
					RestuOrder.PaymentModeIdFK = 7;
				}
			
				RestuOrder.PaymentModeName = CClientContext.Current.LinkedPOS.Cache.PaymentTypes[RestuOrder.PaymentModeIdFK].PaymentModeName;


				if (RestuOrder.PaidSettled < RestuOrder.GrandTotal)
				{
					if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 56) != enReturnCode.None)
					{
						Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_ACCESS_DENIED", "You do not have permissions to create borrow Invoice."));

						if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
						{
							RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

							CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
						}

						return;
					}

					if (CRuntimeSettings.PropertyManagementFeatureEnabled)
					{
						if (String.IsNullOrWhiteSpace(RestuOrder.PropertyReservationIdFK))
						{
							if (String.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
							{
								Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));

								if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
								{
									RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

									CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
								}

								return;
							}

							if (Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?")) != DialogResult.Yes)
							{
								if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
								{
									RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

									CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
								}

								return;
							}
						}
					}
					else
					{
						if (String.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
						{
							Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));

							if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
							{
								RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

								CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
							}

							return;
						}

						if (Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?")) != DialogResult.Yes)
						{
							if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
							{
								RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

								CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
							}

							return;
						}
					}

					if (CUserAuth.CreditSaleSupervisorOverride(FindForm(), true) != enReturnCode.None)
					{
						if (RestuOrder.AppliedLoyaltyDiscountRuleList.Count > 0)
						{
							RestuOrder.AppliedLoyaltyDiscountRuleList.Clear();

							CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
						}

						return;
					}
				}

				Boolean bErrorDisplayed = false;
				enReturnCode retCode = enReturnCode.None;

				WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
					CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), () =>
				{
					retCode = CClientContext.Current.LinkedPOS.PostRestuOrder(RestuOrder);

					if (retCode != enReturnCode.None)
					{
						Msg.Err(MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode]);
						bErrorDisplayed = true;
					}
				});

				if (retCode != enReturnCode.None)
				{
					if (!bErrorDisplayed)
					{
						HandleError(retCode);
					}
				}
				else
				{
					if (CRuntimeSettings.LockRestaurantSalesTerminalWhenOrderIsPaid)
					{
						CUserAuth.SwitchUserForce(FindForm());
					}
					else
					{
						Msg.Info(CLocale.GetTextByName("INFO_RESTUORDER_FINALIZED", "Bill finalized!"));

						ResetOrder();

						if (OnRestuOrderReset != null)
						{
							OnRestuOrderReset();
						}
					}
				}
			}
			else
			{
				ResetOrder();

				if (OnRestuOrderReset != null)
				{
					OnRestuOrderReset();
				}
			}

			if (CRuntimeSettings.AskBackOfficePasswordEverytimeBillIsPaid)
			{
				CUserAuth.SwitchUserForce(FindForm());
			}

			FireOnRestuOrderChanged();
		}
	}
}

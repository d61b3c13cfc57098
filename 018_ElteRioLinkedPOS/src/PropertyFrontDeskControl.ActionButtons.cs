/*
 * Runs the front-desk action buttons for the single property reservation held in
 * m_PropertyReservation: check-in, reserve, save, provisional print, void, clear, check-out and
 * closing the terminal window. Check-out is the long path. It refuses while restaurant orders on
 * the same floor and unit are open, then recalculates billing and takes payment through the
 * advanced or foreign-currency receipt dialog. Partly paid bills must then pass permission,
 * customer, confirmation and supervisor gates and a credit-limit test; the handler then posts the
 * reservation as checked out, prints the bill and clears the screen. Each button handler returns
 * at once when m_ViewOnly is set.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
    {
        #region Events
        /// <summary>
        /// Checks out the loaded reservation. The steps run in a fixed order: guards, open
        /// restaurant order check, billing recalculation, payment, under-payment gates, credit
        /// limit, reward points, posting, printing and clearing. Any return before posting leaves
        /// the reservation's status as it was.
        /// </summary>
        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            // With no reservation loaded the button is also disabled, so the screen stops offering
            // check-out.
            if (m_PropertyReservation == null)
            {
                btnCheckOut.Enabled = false;
                return;
            }

            // Only a CheckedIn reservation can be checked out; any other status disables the
            // button and stops here.
            if (m_PropertyReservation.PropertyReservationStatusIdFK != (int)enPropertyReservationStatus.CheckedIn)
            {
                btnCheckOut.Enabled = false;
                return;
            }

            // A failed ValidateTimeStamp stops check-out before any server query or dialog is
            // opened.
            if (!ValidateTimeStamp()) return;

            // Four equality filters are built and passed together to GetRestuOrdersList, selecting
            // restaurant orders whose source is Property, whose floor and table-or-room match this
            // reservation's floor and unit, and whose status is Open.
            List<CDFilter> filters = new List<CDFilter>();
            CDFilter filterOrderSrc = new CDFilter()
            {
                FieldName = "OrderSourceTypeIdFK",
                ContentType = enContentType.Key,
                CLRDataType = typeof(int).ToString(),
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filterOrderSrc.Values.Add(((int)enRestuOrderSourceType.Property).ToString());
            filterOrderSrc.Values.Add(((int)enRestuOrderSourceType.Property).ToString());
            filters.Add(filterOrderSrc);

            CDFilter filterFloor = new CDFilter()
            {
                FieldName = "FloorId",
                ContentType = enContentType.Key,
                CLRDataType = typeof(int).ToString(),
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filterFloor.Values.Add(this.m_PropertyReservation.PropertyFloorId.ToString());
            filterFloor.Values.Add(this.m_PropertyReservation.PropertyFloorId.ToString());
            filters.Add(filterFloor);

            CDFilter filterUnit = new CDFilter()
            {
                FieldName = "TableOrRoomId",
                ContentType = enContentType.Key,
                CLRDataType = typeof(int).ToString(),
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filterUnit.Values.Add(this.m_PropertyReservation.PropertyUnitId.ToString());
            filterUnit.Values.Add(this.m_PropertyReservation.PropertyUnitId.ToString());
            filters.Add(filterUnit);

            CDFilter filterStatus = new CDFilter()
            {
                FieldName = "RestuOrderStatusIdFK",
                ContentType = enContentType.Key,
                CLRDataType = typeof(int).ToString(),
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filterStatus.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filterStatus.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filters.Add(filterStatus);

            List<VMRestuOrder> RestuOrdersList = new List<VMRestuOrder>();
            // The list is filled through the ref argument; a non-success code is shown by its enum
            // name and check-out stops.
            enReturnCode ret = CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref RestuOrdersList, filters, _AllOrderTypes: false, _FetchRecordCount: -1);
            if (ret != enReturnCode.Success)
            {
                Msg.Err(ret.ToString());
                return;
            }
            // A null list makes the comparison false and check-out goes on. With, say, two open
            // orders the message starts with "2" and check-out stops until they are closed.
            if (RestuOrdersList?.Count > 0)
            {
                Msg.Err(RestuOrdersList.Count.ToString() + " " + CLocale.GetTextByName("RESTU_ORDER_OPEN", "Restaurant orders are open against this property."));
                return;
            }

            // Billing is recalculated first so UnpaidUnsettled is current when it becomes the
            // dialog's due amount.
            CalculateReservationBilling();

            // The payment dialogs and the writes of their results into the reservation run while
            // holding SyncLocker, so any code that locks the same object waits until payment is
            // done.
            lock (this.SyncLocker)
            {
                // Completing with less than the due amount is allowed here, which is why the
                // under-payment gates after the dialog exist.
                using (PaymentReceiptAdvDialog pmtRcptDlg = new PaymentReceiptAdvDialog()
                {
                    _DueAmount = m_PropertyReservation.UnpaidUnsettled,
                    _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
                    _Account = this.Account,
                    _AllowForeignCurrencies = CRuntimeSettings.EnableForeignCurrencies,
                    _AllowLoyaltyRedemption = CRuntimeSettings.LoyaltyProgramFeatureEnabled,
                    _AllowCompleteWhenPaidAmountLessThanDueAmount = true
                })
                {
                    // Redeemed points become the reservation's loyalty discount rule and billing is
                    // recalculated; the dialog's due amount is lowered to the new unpaid total.
                    pmtRcptDlg.OnRedeemLoyaltyPoints += (points) =>
                    {
                        // A temporary sale order carrying only the account and grand total is the
                        // basis for valuing the points and finding the matching discount rules.
                        VMSaleOrder pointsOrder = new VMSaleOrder() { AccountIdFK = m_PropertyReservation.AccountIdFK, GrandTotal = m_PropertyReservation.GrandTotal };
                        m_PropertyReservation.AppliedLoyaltyDiscountRuleList = CClientContext.Current.LinkedPOS.GetApplicableDiscountsAndCouponsForLoyaltyPointRedemption(
                            pointsOrder,
                            CClientContext.Current.LinkedPOS.GetValuedLoyaltyPoints(pointsOrder, points));
                        // No applicable rule means the redemption is refused and billing is left
                        // as it was.
                        if (m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Count == 0)
                            return false;

                        // The flag is set and billing recalculated with the new rule list in
                        // place; the new UnpaidUnsettled read next comes from that recalculation.
                        m_PropertyReservation.HasCustomizedDiscountRules = 1;
                        CalculateReservationBilling();
                        pmtRcptDlg._DueAmount = m_PropertyReservation.UnpaidUnsettled;
                        return true;
                    };

                    // The dialog is modal; its Result picks one of three branches: foreign
                    // currency, paid, or anything else as a cancel.
                    pmtRcptDlg.ShowDialog(this.FindForm());

                    if (pmtRcptDlg.Result == enDialogResult.Foreign)
                    {
                        //=======Payment Require==========
                        using (PaymentReceiptFxDialog pmtRcptDlgFx = new PaymentReceiptFxDialog())
                        {
                            // The foreign-currency dialog gets the current unpaid amount, which
                            // already reflects any points redeemed in the first dialog.
                            pmtRcptDlgFx._DueAmount = m_PropertyReservation.UnpaidUnsettled;
                            pmtRcptDlgFx._DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
                            pmtRcptDlgFx._Account = this.Account;

                            // On OK the paid amount is added to PaidSettled, while the unpaid
                            // amount and both payment lists are replaced by the dialog's values.
                            if (pmtRcptDlgFx.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                m_PropertyReservation.PaidSettled += pmtRcptDlgFx._PaidSettledAmount;
                                m_PropertyReservation.UnpaidUnsettled = pmtRcptDlgFx._UnpaidUnsettledAmount;
                                m_PropertyReservation.PaymentInfoList = pmtRcptDlgFx._PaymentInfoList;
                                m_PropertyReservation.PaymentInfoFXList = pmtRcptDlgFx._PaymentInfoFXList;
                            }
                            else
                            {
                                // Closing the foreign-currency dialog without OK ends check-out
                                // with nothing posted.
                                return;
                            }
                        }
                    }
                    else if (pmtRcptDlg.Result == enDialogResult.OK)
                    {
                        m_PropertyReservation.PaymentInfoList = pmtRcptDlg._PaymentInfoList;
                        // PaidSettled accumulates across payments: 50 already paid plus 30 taken
                        // now gives 80, while UnpaidUnsettled simply takes the dialog's figure.
                        m_PropertyReservation.PaidSettled += pmtRcptDlg._PaidSettledAmount;
                        m_PropertyReservation.UnpaidUnsettled = pmtRcptDlg._UnpaidUnsettledAmount;
                    }
                    else
                    {
                        // Any other result counts as a cancel: redeemed loyalty rules are dropped
                        // and billing recalculated so the totals lose that discount.
                        if (m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Count > 0)
                        {
                            m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Clear();
                            CalculateReservationBilling();
                        }

                        return;
                    }
                }
            }

            // A partly paid bill, e.g. GrandTotal 500 with PaidSettled 300, becomes a borrow
            // invoice and must pass four gates in turn; each failing gate drops redeemed loyalty
            // rules and recalculates billing before returning.
            if (m_PropertyReservation.PaidSettled < m_PropertyReservation.GrandTotal)
            {
                // The user must hold the add-sale-order permission to leave a balance unpaid.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_SALE_ORDER.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_SALE_ORDER.PermissionIdPK) != enReturnCode.Success)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_ACCESS_DENIED", "You do not have permissions to create borrow Invoice."));
                    if (m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Count > 0)
                    {
                        m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Clear();
                        CalculateReservationBilling();
                    }
                    return;
                }

                // The account id is compared case-insensitively with the walk-in customer's id; a
                // balance cannot be left on the walk-in account.
                if (string.Compare(m_PropertyReservation.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));
                    if (m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Count > 0)
                    {
                        m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Clear();
                        CalculateReservationBilling();
                    }
                    return;
                }

                // Any answer other than Yes abandons the check-out.
                if (Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?")) != DialogResult.Yes)
                {
                    if (m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Count > 0)
                    {
                        m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Clear();
                        CalculateReservationBilling();
                    }
                    return;
                }

                // A supervisor override must succeed as well before the borrow invoice goes ahead.
                if (CUserAuth.CreditSaleSupervisorOverride(this.FindForm()) != enReturnCode.Success)
                {
                    if (m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Count > 0)
                    {
                        m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Clear();
                        CalculateReservationBilling();
                    }
                    return;
                }
            }

            // The statement stays null for a blank or walk-in account, which skips the
            // credit-limit test below.
            VMAccountStatement accountStatement = null;

            //lets verify if due amount is available. if yes are see if credit limit configured for the customer.
            if (m_PropertyReservation.UnpaidUnsettled > 0 && CRuntimeSettings.EnableCustomerCreditLimitValidation)
            {
                if (accountStatement == null)
                {
                    //Get Account Statement.
                    if (!string.IsNullOrWhiteSpace(m_PropertyReservation.AccountIdFK) && string.Compare(m_PropertyReservation.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    {
                        string[] accountList = new string[] { m_PropertyReservation.AccountIdFK };
                        // Whether a statement came back is judged only by the null test that
                        // follows.
                        CClientContext.Current.LinkedPOS.GetAccountStatement(accountList, ref accountStatement);
                    }
                }

                if (accountStatement != null)
                {
                    // Available credit is credits minus debits minus this bill's unpaid part. With
                    // credits 1000, debits 1200 and 300 unpaid it is -500; a credit limit of 400
                    // then rejects the check-out, while 600 lets it pass. A missing or zero limit,
                    // or a non-negative result, never rejects.
                    decimal availableCredit = accountStatement.Credits - accountStatement.Debits - m_PropertyReservation.UnpaidUnsettled;

                    VMAccounts account = null;
                    CClientContext.Current.LinkedPOS.GetAccount(m_PropertyReservation.AccountIdFK, ref account);
                    if (account != null)
                        if (account.CreditLimit.HasValue)
                            if (account.CreditLimit > 0 && availableCredit < 0)
                                if (Math.Abs(availableCredit) > account.CreditLimit)
                                {
                                    // The limit is shown with the locale's decimal places and
                                    // check-out stops before anything is posted.
                                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected."), CFormatHelper.FormatNumber(account.CreditLimit.Value, CLocale.DigitsAfterDecimalInAmount)));
                                    return;
                                }
                }
            }

            //=======Normal functionality for Loyalty purchases reward points==========
            //Lets us see if there is settings to award loyalty points for purchase.
            if (CRuntimeSettings.LoyaltyProgramFeatureEnabled && CRuntimeSettings.RewardLoyaltyPoints > 0 && CRuntimeSettings.ForEveryAmountSpent > 0
                && !string.IsNullOrWhiteSpace(m_PropertyReservation.AccountIdFK) && string.Compare(m_PropertyReservation.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
            {
                //Lets add earn loyalty points for the customer.
                m_PropertyReservation.RewardedLoyaltyPoints = (m_PropertyReservation.PaidSettled / CRuntimeSettings.ForEveryAmountSpent) * CRuntimeSettings.RewardLoyaltyPoints;
                // Points are the settled amount divided by ForEveryAmountSpent, times
                // RewardLoyaltyPoints. For example, a paid amount of 200 at 2 points for every 1
                // spent gives 400 points, and at a ConversionRatePerPoint of
                // 0.05 the DebitAmount is 20.
                m_PropertyReservation.LoyaltyPoints = new VMLoyaltyPoints()
                {
                    LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
                    AccountIdFK = m_PropertyReservation.AccountIdFK,
                    Debit = m_PropertyReservation.RewardedLoyaltyPoints.Value, //We are debiting the loyaltypoints here because from merchant stand point, this is expense to them.
                    Credit = 0.0M,
                    ConvertRewardNumberOfPoints =  CRuntimeSettings.ConvertRewardNumberOfPoints,
                    ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
                    ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,
                    DebitAmount = m_PropertyReservation.RewardedLoyaltyPoints.Value * CRuntimeSettings.ConversionRatePerPoint, //Total amount that debit to this ledger entry.
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    LedgerSourceIdFK = m_PropertyReservation.PropertyReservationIdPK,
                };
            }


            //Update data into server : Once the complete order process once user click print reciept or close the popup without reciept. The order shouold be marked as complted.
            int saveStatus = m_PropertyReservation.PropertyReservationStatusIdFK;
            // The status is set to CheckedOut before posting because PostPropertyOrder sends the
            // reservation as it stands; saveStatus keeps the earlier value.
            m_PropertyReservation.PropertyReservationStatusIdFK = (int)enPropertyReservationStatus.CheckedOut;

            enReturnCode ret2 = CClientContext.Current.LinkedPOS.PostPropertyOrder(m_PropertyReservation);
            if (ret2 != enReturnCode.Success)
            {
                // On failure the earlier status is restored so the reservation in memory stays
                // CheckedIn and check-out can be tried again.
                m_PropertyReservation.PropertyReservationStatusIdFK = saveStatus;
                // The error text is looked up in the locale by the return code's name.
                Msg.Err(CLocale.GetTextByName(ret2.ToString()));
                return;
            }

            // False prints the final bill, unlike the provisional print, which passes true.
            CReportManagerEx.PrintPropertyBill(m_PropertyReservation, false);

            // Clearing resets the floor, unit, reservation, grids and labels so the desk is ready
            // for the next unit.
            this.btnClear_Click(null, null);
        }

        /// <summary>
        /// Opens a modeless check-in window, disposing any earlier one first so only one exists. A
        /// loaded reservation is passed in after the timestamp check; otherwise the window starts a
        /// new check-in for the selected floor and unit.
        /// </summary>
        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            if (mCheckinWindow != null)
            {
                mCheckinWindow.Dispose();
                mCheckinWindow = null;
            }

            if (this.m_PropertyReservation != null)
            {
                if (!ValidateTimeStamp()) return;

                mCheckinWindow = new PropertyUnitCheckinDialog() { PropertyFloorId = this.m_PropertyFloorId, PropertyFloorName = this.m_PropertyFloorName, PropertyUnitId = this.m_PropertyUnitId, PropertyUnitName = this.m_PropertyUnitName, PropertyReservation = this.m_PropertyReservation };
            }
            else
            {
                mCheckinWindow = new PropertyUnitCheckinDialog() { PropertyFloorId = this.m_PropertyFloorId, PropertyFloorName = this.m_PropertyFloorName, PropertyUnitId = this.m_PropertyUnitId, PropertyUnitName = this.m_PropertyUnitName };
            }

            // After OK the screen reloads the reservation by the id the window holds. The lambda
            // reads the mCheckinWindow field when it runs, not the instance it was attached to.
            mCheckinWindow.OnOKDialog += () => { LoadPropertyReservation(mCheckinWindow.PropertyReservation.PropertyReservationIdPK); };
            // Show does not block; the window is owned by the hosting form and this handler
            // returns at once.
            mCheckinWindow.Show(this.FindForm());
        }

        /// <summary>
        /// Opens a modeless reservation window for the selected floor and unit, disposing any
        /// earlier one first; unlike check-in it always starts a new reservation and is owned by
        /// this control rather than the form.
        /// </summary>
        private void btnReserve_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            if (mReservationWindow != null)
            {
                mReservationWindow.Dispose();
                mReservationWindow = null;
            }

            mReservationWindow = new PropertyUnitReservationDialog() { PropertyFloorId = this.m_PropertyFloorId, PropertyFloorName = this.m_PropertyFloorName, PropertyUnitId = this.m_PropertyUnitId, PropertyUnitName = this.m_PropertyUnitName };
            // On OK the new reservation is loaded by the id the window holds, read from the field
            // when the handler runs.
            mReservationWindow.OnOKDialog += () => { LoadPropertyReservation(mReservationWindow.PropertyReservation.PropertyReservationIdPK); };
            mReservationWindow.Show(this);
        }

        /// <summary>
        /// Saves the reservation after rebuilding its billing and payment lists from the grids;
        /// rows whose Tag is not of the expected type are skipped.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            DateTime curDate = DateTime.Now;

            // The list is cleared first so the grid is its only source; a row removed from the
            // grid is gone from the saved reservation.
            m_PropertyReservation.PropertyReservationBilling.Clear();
            if (this.GridPropertyCharges.Rows.Count > 0)
            {
                VMPropertyReservationBilling reservationBilling = null;
                for (int i = 0; i < GridPropertyCharges.Rows.Count; i++)
                {
                    reservationBilling = GridPropertyCharges.Rows[i].Tag as VMPropertyReservationBilling;
                    if (reservationBilling != null)
                    {
                        m_PropertyReservation.PropertyReservationBilling.Add(reservationBilling);
                    }
                }
            }

            m_PropertyReservation.PropertyReservationPayments.Clear();
            if (this.GridGuestPayments.Rows.Count > 0)
            {
                VMPropertyReservationPayments reservationPayments = null;
                for (int i = 0; i < GridGuestPayments.Rows.Count; i++)
                {
                    reservationPayments = GridGuestPayments.Rows[i].Tag as VMPropertyReservationPayments;
                    if (reservationPayments != null)
                    {
                        m_PropertyReservation.PropertyReservationPayments.Add(reservationPayments);
                    }
                }
            }

            // The modified stamp uses the local clock taken at the start of the save and the
            // current user's id.
            m_PropertyReservation.ModifiedDate = curDate;
            m_PropertyReservation.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

            // A failure is shown by the code's name; the buttons are refreshed whether the save
            // worked or not.
            enReturnCode ret = CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservation(m_PropertyReservation);
            if (ret != enReturnCode.Success)
            {
                Msg.Err(ret.ToString());
            }

            EnableDisableButtons();
        }

        /// <summary>
        /// Prints a provisional bill from freshly recalculated totals; nothing is saved or posted.
        /// </summary>
        private void btnPrintOrder_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            if (!ValidateTimeStamp()) return;

            CalculateReservationBilling();

            CReportManagerEx.PrintPropertyBill(m_PropertyReservation, _PrintAsTemporary: true);
        }

        /// <summary>
        /// Resets the screen: floor and unit ids become -1, names empty, the reservation null, both
        /// grids empty, the text labels "N/A" or "0" and every amount label zero formatted to the
        /// locale's decimal places.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            m_PropertyFloorId = -1;
            m_PropertyFloorName = string.Empty;
            m_PropertyUnitId = -1;
            m_PropertyUnitName = string.Empty;

            m_PropertyReservation = null;

            this.GridPropertyCharges.Rows.Clear();
            this.GridGuestPayments.Rows.Clear();

            lblBookingOrCheckedIn.Text = "N/A";
            this.lblReservationNo.Text = "0";
            this.lblFloorName.Text = "N/A";
            this.lblUnitName.Text = "N/A";

            this.lblSubTotalValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblTaxableValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblTaxValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblTotalValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblBalanceValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

            this.lblDueValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblPaidValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);
            this.lblBalanceValue.Text = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

            // Buttons are refreshed last so their states match the now-empty reservation.
            EnableDisableButtons();
        }

        /// <summary>
        /// Cancels the loaded reservation after a timestamp check and a Yes to the confirmation,
        /// then clears the screen; with nothing loaded only the buttons are refreshed.
        /// </summary>
        private void btnVoid_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            if (!ValidateTimeStamp()) return;

            if (Msg.Question(CLocale.GetTextByName("QSTN_CANCEL_ORDER", "Are you sure, you want to cancel the order?")) != DialogResult.Yes) return;

            if (this.m_PropertyReservation != null)
            {
                CClientContext.Current.LinkedPOS.CancelPropertyReservation(m_PropertyReservation);
                this.btnClear_Click(sender, e);
            }

            EnableDisableButtons();
        }

        // The layout's last button leaves the terminal window, as the retail layouts' Close does.
        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            if (m_ViewOnly) return;

            // Only a Yes closes the hosting form; when the control has no form, the
            // null-conditional call skips the close.
            if (Msg.Question(CLocale.GetTextByName("QSTN_DO_YOU_WANT_TO_CLOSE_SALESTERMINAL", "Do you want to close Sales Terminal?")) == DialogResult.Yes)
            {
                FindForm()?.Close();
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

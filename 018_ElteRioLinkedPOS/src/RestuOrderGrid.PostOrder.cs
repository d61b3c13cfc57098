/*
 * Saves, checks, posts and closes out a restaurant order held in the RestuOrder field, and applies
 * a loyalty discount picked in a payment dialog. Execute stamps user and time fields, saves the
 * order, sets its previous customer balance, enforces the customer credit limit, and calls the
 * PRAL integration when it is enabled. It then adds loyalty points, posts the order, writes an
 * audit entry and a log line, and may send an invoice SMS. Finally it prints the receipt and
 * resets the grid. Control and dialog work mostly goes through CUtility.InvokeUIMethod, and a
 * finally block hides the wait dialog on every exit.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using System.Threading.Tasks;
using ElteRio.LinkedPOS.Exceptions;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;


namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        private void Execute()
        {
            bool bErrorDisplayed = false;
            // This one statement serves both the balance step and the credit-limit step, so the
            // credit check fetches it again only when it is still null.
            VMAccountStatement accountStatment = null;
            try
            {

                // Creation fields are stamped only for new orders, while the modified fields below
                // are stamped on every run.
                if (RestuOrder.Action == enAction.Add)
                {
                    RestuOrder.CreatedDate = CUtility.GetCurrentDateTime();
                    RestuOrder.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    RestuOrder.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                }

                // The notes box and the order reference field are read through InvokeUIMethod so
                // the control values are taken on the form's UI thread.
                CUtility.InvokeUIMethod(FindForm(), delegate
                {
                    RestuOrder.Comments = txtInvoiceNotes.Text;
                    RestuOrder.OrderReference = fldOrderReference._Value;
                });
                RestuOrder.ModifiedDate = CUtility.GetCurrentDateTime();
                RestuOrder.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                RestuOrder.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;



                // The order is saved before any credit or integration check, so a rejection
                // further down leaves it saved but not posted.
                enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuOrder(RestuOrder);


                // On failure HandleError shows the error on the UI thread and Execute stops; the
                // finally block still hides the wait dialog.
                if (retCode != enReturnCode.Success)
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate
                    {
                        HandleError(retCode);
                        bErrorDisplayed = true;
                    });
                    return;
                }
                // Setting Action to None stops the creation fields from being stamped again if
                // Execute runs once more for this order.
                RestuOrder.Action = enAction.None;

                CUtility.InvokeUIMethod(FindForm(), delegate
                {
                    lblOrderNo.Text = RestuOrder.OrderNumber.ToString();
                });

                // The previous balance is credits minus debits and is set only for a named
                // customer. The walk-in account is matched ignoring case, so it never gets one.
                if (CRuntimeSettings.ShowCustomerBalanceOnInvoice &&
                    !String.IsNullOrWhiteSpace(RestuOrder.AccountIdFK) &&
                    string.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { RestuOrder.AccountIdFK }, ref accountStatment);
                    if (accountStatment != null)
                    {
                        RestuOrder.CustomerBalancePrev = accountStatment.Credits - accountStatment.Debits;
                    }
                }

                // The credit limit is checked only when part of the order stays unpaid and the
                // validation setting is on.
                if (RestuOrder.UnpaidUnsettled > decimal.Zero && CRuntimeSettings.EnableCustomerCreditLimitValidation)
                {
                    if (accountStatment == null && !String.IsNullOrWhiteSpace(RestuOrder.AccountIdFK) &&
                        string.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    {
                        CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { RestuOrder.AccountIdFK }, ref accountStatment);
                    }
                    if (accountStatment != null)
                    {
                        // The balance excludes this order's unpaid part. With credits 100, debits
                        // 300 and 50 unpaid it is -250, and against a limit of 200 the order is
                        // rejected. A null limit, or one of zero or less, skips the check.
                        decimal existingBal = accountStatment.Credits - accountStatment.Debits - RestuOrder.UnpaidUnsettled;
                        VMAccounts oAccount = null;
                        CClientContext.Current.LinkedPOS.GetAccount(RestuOrder.AccountIdFK, ref oAccount);
                        if (oAccount != null)
                        {
                            if (oAccount.CreditLimit != null)
                            {
                                if (oAccount.CreditLimit > decimal.Zero)
                                {
                                    if (existingBal < decimal.Zero && Math.Abs(existingBal) > oAccount.CreditLimit)
                                    {
                                        // LIMIT REACHED. DON'T ALLOW TRANSACTION
                                        CUtility.InvokeUIMethod(FindForm(), delegate
                                        {
                                            // The wait dialog is hidden before the credit-limit
                                            // error is shown.
                                            WaitDialog.HideWaitDialog();
                                        });

                                        CUtility.InvokeUIMethod(FindForm(), delegate
                                        {
                                            Msg.Err(string.Format(CLocale.GetTextByName("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected."),
                                                CFormatHelper.FormatNumber(oAccount.CreditLimit.Value, CLocale.DigitsAfterDecimalInAmount)));
                                        });
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }



                // A missing PRAL integration counts as disabled through the null-conditional and
                // the false default.
                if (CIntegrationManager.INSTANCE.PRAL?.Enabled ?? false)
                {
                    Hashtable ret = CIntegrationManager.INSTANCE.PRAL.Execute(RestuOrder);
                    // The integration must return a Hashtable holding CODE, and only the string
                    // "0" lets posting go on; any other result stops Execute before the order is
                    // posted.
                    if (ret == null || !ret.ContainsKey("CODE"))
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_FBR_INTEGRATION_CALL_FAILED", "FBR Integration Call failed."));
                        return;
                    }

                    if (string.Compare(Convert.ToString(ret["CODE"]), "0") != 0) // SUCCESS CODE IS 0
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_FBR_INTEGRATION_CALL_FAILED", "FBR Integration Call failed."));
                        return;
                    }
                }


                #region ***LOYALTY POINTS***

                // Loyalty points need the feature turned on, positive reward and step settings,
                // and a named customer other than walk-in.
                if (CRuntimeSettings.LoyaltyProgramFeatureEnabled &&
                     CRuntimeSettings.RewardLoyaltyPoints > decimal.Zero &&
                     CRuntimeSettings.ForEveryAmountSpent > decimal.Zero &&
                    !String.IsNullOrWhiteSpace(RestuOrder.AccountIdFK) &&
                    string.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                {
                    // Points are earned on the paid part only, divided by ForEveryAmountSpent and
                    // multiplied by the reward rate. Example: paid 50 with a step of 1 at a rate
                    // of 0.1 gives 5 points.
                    RestuOrder.RewardedLoyaltyPoints = (RestuOrder.PaidSettled / CRuntimeSettings.ForEveryAmountSpent) * CRuntimeSettings.RewardLoyaltyPoints;
                    // The earned points are entered as a Debit in a new ledger row linked to the
                    // order by LedgerSourceIdFK. DebitAmount is points times
                    // ConversionRatePerPoint, so 5 points at 0.5 give 2.5.
                    RestuOrder.LoyaltyPoints = new VMLoyaltyPoints()
                    {
                        LedgerLoyaltyIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = RestuOrder.AccountIdFK,
                        Debit = RestuOrder.RewardedLoyaltyPoints.Value,
                        Credit = 0.0M,
                        ConvertRewardNumberOfPoints = CRuntimeSettings.ConvertRewardNumberOfPoints,
                        ConvertRewardPointsToAmount = CRuntimeSettings.ConvertRewardPointsToAmount,
                        ConversionRatePerPoint = CRuntimeSettings.ConversionRatePerPoint,
                        DebitAmount = RestuOrder.RewardedLoyaltyPoints.Value * CRuntimeSettings.ConversionRatePerPoint,
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        CreatedDate = CUtility.GetCurrentDateTime(),
                        LedgerSourceIdFK = RestuOrder.RestuOrderIdPK
                    };
                }

                #endregion


                // Posting sends the order together with any loyalty ledger row built above, and it
                // fails the same way as the save.
                retCode = CClientContext.Current.LinkedPOS.PostRestuOrder(RestuOrder);

                if (retCode != enReturnCode.Success)
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate
                    {
                        HandleError(retCode);
                        bErrorDisplayed = true;
                    });
                    return;
                }

                // The timestamp is fetched only after a successful post.
                FetchAndSetTimestamp(RestuOrder);


                // The audit entry names the computer, IP address, user and sales desk that
                // completed the order.
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CAppConfig.OfficeId,
                    SalesDeskIdFK = CAppConfig.SalesDeskId,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "ORDER_COMPLETED",
                    Description = "Order# " + RestuOrder.OrderNumber.ToString() + ", OrderID " + RestuOrder.RestuOrderIdPK + ", Completed from System = " + CUtility.GetComputerName() + ", IP Address = " + CUtility.GetIPAddress() + ", User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName,
                });

                // The same details go to the log, keyed by the order id.
                CLoggingHelper.INSTANCE.Write("Order {" + RestuOrder.RestuOrderIdPK + "} " + "Completed from System = " + CUtility.GetComputerName() + ", IP Address = " + CUtility.GetIPAddress() + ", User = " + CClientContext.Current.LinkedPOS.CurrentUser.FullName + ", Sales Desk Id/Name = " + CAppConfig.SalesDeskId.ToString() + "/" + CAppConfig.SalesDeskName);


                // CHECK IF SMS MODULE IS ENABLED
                if (CRuntimeSettings.IsIvoiceSMSSendingEnabled && string.Compare(RestuOrder.AccountIdFK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0 && !String.IsNullOrEmpty(RestuOrder.Mobile))
                {
                    // The SMS is sent in a background task that is not awaited, so Execute goes on
                    // at once and any exception it throws is not seen here.
                    Task.Run(() => SMSFactory.SendInvoiceSMS(new Hashtable() { { "SMSSendTo", RestuOrder.Mobile }, { "SMSCustomerName", RestuOrder.AccountName }, { "SMSInvoiceAmount", CFormatHelper.FormatNumber(RestuOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount) } }));
                }
                // Listeners are told the order changed before the receipt is printed and the grid
                // is reset.
                FireOnRestuOrderChanged();

                CUtility.InvokeUIMethod(FindForm(), delegate
                {
                    WaitDialog.HideWaitDialog();
                });


                CUtility.InvokeUIMethod(FindForm(), delegate
                {
                    // The receipt is printed before ResetOrder runs in the next step, while
                    // RestuOrder still holds the posted order.
                    CReportManagerEx.PrintRestuOrderReceipt(RestuOrder, "", FindForm(), false, false);
                });

                CUtility.InvokeUIMethod(FindForm(), delegate
                {
                    ResetOrder();
                    // OnRestuOrderReset is raised only when it has subscribers.
                    if (OnRestuOrderReset != null)
                    {
                        OnRestuOrderReset();
                    }

                });

            }
            finally
            {
                // Exceptions are not caught here and pass to the caller, but the wait dialog is
                // hidden on every path, so on success it is hidden twice.
                CUtility.InvokeUIMethod(FindForm(), delegate
                {
                    ElteRio.Windows.WaitDialog.HideWaitDialog();
                });
            }
        }

        /// <summary>
        /// Does nothing unless a loyalty discount with a positive calculated amount is given, and
        /// dueAmount stays unchanged in that case. Otherwise it marks the order as having custom
        /// discount rules and adds the dialog's _LoyaltyDiscount. It then re-finalizes the order
        /// and sets dueAmount to the new unpaid amount.
        /// </summary>
        private void ApplyLoyaltyDiscount(PaymentReceiptAdvDialog pmtRcptDlg, VMDiscountDefinitionSold loyaltyDiscount, ref decimal dueAmount)
        {
            if (loyaltyDiscount != null && loyaltyDiscount.TotalDiscountAmountCalculated > 0.0M)
            {
                RestuOrder.HasCustomizedDiscountRules = 1;
                RestuOrder.AppliedLoyaltyDiscountRuleList.Add(pmtRcptDlg._LoyaltyDiscount);
                CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
                dueAmount = RestuOrder.UnpaidUnsettled;
                // Except for room orders, the order takes the account chosen in the dialog and its
                // reservation link is cleared, while room orders keep their account.
                if (m_RestuOrderFor != enRestuOrderFor.Room)
                {
                    RestuOrder.AccountIdFK = pmtRcptDlg._Account.AccountIdPK;
                    RestuOrder.AccountNumber = pmtRcptDlg._Account.AccountNumber;
                    RestuOrder.AccountName = pmtRcptDlg._Account.AccountName;
                    RestuOrder.Mobile = pmtRcptDlg._Account.Mobile;
                    RestuOrder.PropertyReservationIdFK = null;
                }
            }
        }
    }
}

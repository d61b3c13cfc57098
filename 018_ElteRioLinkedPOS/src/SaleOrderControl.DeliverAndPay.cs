/*
 * Handles the delivery, payment and self-service cancel buttons of the sale order screen, driving
 * a sale from the item grid to a saved record. Each handler first asks GridSaleOrderItems to
 * finalize the order and then works on m_SaleOrder, copying customer and delivery selections from
 * the form fields onto it. Delivery stores a JSON snapshot of the order as a delivery record.
 * Payment collects tender through a quick-cash path, an advanced receipt dialog, a
 * foreign-currency dialog or a layby dialog, then posts the sale while a wait dialog is shown,
 * records loyalty points and sends an invoice SMS. It then prints the receipt, department tickets
 * and coupons. Every successful path ends with Reset, which starts the next sale.
 */
namespace ElteRio.LinkedPOS {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using ElteRio.Barcoder;
    using ElteRio.Common;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
    using ElteRio.Windows;
    using Newtonsoft.Json;

    public partial class SaleOrderControl : UserControl, ISalesTerminalView {

        /// <summary>
        /// Marks the current order for delivery instead of taking payment now. It runs three
        /// checks, then fills the order and a VMSaleOrderOnDelivery from the form and saves that
        /// record. Reset runs only when the save returns Success. Any other return code leaves the
        /// screen as it is and shows a generic save error, so the cashier can retry.
        /// </summary>
        protected virtual void btnDeliver_Click(object sender, EventArgs e) {
            if (m_ViewOnly) {
                return;
            }
            // Read once so that CreatedDate and ModifiedDate on the delivery record get the same
            // timestamp.
            DateTime currentDateTime = CUtility.GetCurrentDateTime();
            // Finalizing before reading SaleOrder keeps GrandTotal current, because GrandTotal is
            // copied into the delivery record's Total below.
            GridSaleOrderItems.FinalizeSaleOrder();
            m_SaleOrder = GridSaleOrderItems.SaleOrder;

            // Both a missing customer and a missing delivery address show the same
            // DELIVERY_ADDRESS_EMPTY message.
            if (fldCustomerSelection.Customer == null) {
                Msg.Err(CLocale.GetTextByName("DELIVERY_ADDRESS_EMPTY", "Delivery Address must be provided."));
                return;
            }

            // The account id is compared case-insensitively with the walk-in account, because a
            // walk-in sale has no customer to deliver to.
            if (
                string.Compare(
                    fldCustomerSelection.Customer.AccountIdPK,
                    POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                    true
                ) == 0
            ) {
                Msg.Err(CLocale.GetTextByName("NO_DELIVERY_TO_WALKIN_CUSTOMER", "Delivery cannot be marked for Walk-In Customer."));
                return;
            }

            if (fldDeliverySelection.OrderDeliveryAddress == null) {
                Msg.Err(CLocale.GetTextByName("DELIVERY_ADDRESS_EMPTY", "Delivery Address must be provided."));
                return;
            }

            // An order without a key gets a new GUID here, before the key is copied into
            // SaleOrderForDeliveryIdPK and serialized.
            if (string.IsNullOrEmpty(m_SaleOrder.SaleOrderIdPK)) {
                m_SaleOrder.SaleOrderIdPK = Guid.NewGuid().ToString();
            }

            // Status id 7 is written to the delivery details and later to the view model, so both
            // carry the same status.
            fldDeliverySelection.OrderDeliveryDetails.OrderDeliveryStatusIdFK = 7;
            m_SaleOrder.Comments = txtInvoiceNotes.Text;
            m_SaleOrder.ReferenceNumber = fldOrderReference._Value;
            m_SaleOrder.AccountIdFK = fldCustomerSelection.Customer.AccountIdPK;
            m_SaleOrder.Customer = fldCustomerSelection.Customer;
            m_SaleOrder.OrderDeliveryAddress = fldDeliverySelection.OrderDeliveryAddress;
            m_SaleOrder.OrderDeliveryDetails = fldDeliverySelection.OrderDeliveryDetails;
            m_SaleOrder.DeliveryOrderNumber = fldDeliverySelection.DeliveryOrderNumber;
            m_SaleOrder.DeliveryCharges = fldDeliveryCharges._Value;
            // Any creation date older than one year before today is replaced with the current
            // time. For example, an unset DateTime.MinValue would be replaced.
            if (m_SaleOrder.CreatedDate < DateTime.Today.AddYears(-1))
                m_SaleOrder.CreatedDate = CUtility.GetCurrentDateTime();

            // SaleOrderJson is serialized only after every field above has been assigned, so the
            // snapshot includes the comments, reference, customer, delivery data and charges.
            VMSaleOrderOnDelivery saleOrderOnDelivery = new VMSaleOrderOnDelivery {
                SaleOrderForDeliveryIdPK = m_SaleOrder.SaleOrderIdPK,
                DeliveryOrderNumber = m_SaleOrder.DeliveryOrderNumber,
                AccountIdFK = fldCustomerSelection.Customer.AccountIdPK,
                AccountName = fldCustomerSelection.Customer.AccountName,
                OrderDeliveryAddressIdFK = fldDeliverySelection.OrderDeliveryAddress.OrderDeliveryAddressIdPK,
                Total = m_SaleOrder.GrandTotal,
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                CreatedDate = currentDateTime,
                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                ModifiedDate = currentDateTime,
                OrderDeliveryStatusIdFK = 7,
                SaleOrderJson = JsonConvert.SerializeObject(m_SaleOrder)
            };

            // Called after the initializer, with the view model as the first argument, first for
            // the delivery address and then for the delivery details.
            CValueIjector.InjectFrom(saleOrderOnDelivery, m_SaleOrder.OrderDeliveryAddress);
            CValueIjector.InjectFrom(saleOrderOnDelivery, m_SaleOrder.OrderDeliveryDetails);

            if (CClientContext.Current.LinkedPOS.SaveUpdateSaleOrderOnDelivery(saleOrderOnDelivery) == enReturnCode.Success) {
                Reset();
                return;
            }

            Msg.Err(
                string.Format(
                    CLocale.GetTextByName(
                        "ERR_SAVE_RECORD",
                        "Error occurred while saving {0}."
                    ),
                    CLocale.GetTextByName("SALE_ORDER", "Sale Order")
                )
            );
        }

        /// <summary>
        /// Completes a sale, with these steps in order. It checks access, runs the audit and
        /// exchange checks, and captures the tender under SyncLocker. It derives a payment mode and
        /// stamps the customer, delivery and session data onto the order. Underpaid sales go
        /// through the borrow-invoice gates. The order is posted inside a wait dialog that also
        /// handles loyalty points. Finally it reports errors or sends an SMS, prints, and resets.
        /// An early return at any step before posting leaves the order unsaved.
        /// </summary>
        protected virtual void btnPay_Click(object sender, EventArgs e) {
            if (m_ViewOnly) {
                return;
            }

            // A result other than Success from CheckAnyPermissions with id 129 blocks payment. The
            // message uses the localized access-denied text, with MsgMap supplying the default for
            // the current language.
            if (
                CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    0,
                    129
                ) != enReturnCode.Success
            ) {
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ACCESS_DENIED.ToString(),
                        MsgMap.INST[
                            CClientContext.Current.CurrentLanguage.LanguageISO2,
                            enReturnCode.ERR_ACCESS_DENIED
                        ]
                    )
                );
                return;
            }

            // Payment is refused while a pending audit exists.
            if (CClientContext.Current.LinkedPOS.IsPendingAuditExists()) {
                Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));
                return;
            }

            // The grid is finalized again only when the order has unsaved edits. Either way,
            // m_SaleOrder is then refreshed from the grid.
            if (GridSaleOrderItems.SaleOrder.IsDirty) {
                GridSaleOrderItems.FinalizeSaleOrder();
            }
            m_SaleOrder = GridSaleOrderItems.SaleOrder;
            // An exchange may not end with money owed back to the customer. For example,
            // GrandTotal -20 with HasExchangedItems 1 is rejected, and GrandTotal 0 passes.
            if (m_SaleOrder.HasExchangedItems == 1 && m_SaleOrder.GrandTotal < 0) {
                Msg.Err(CLocale.GetTextByName("ERR_TOTAL_OF_EXCHANGE_ITEMS_LOW", "Total of exchange items must be equal to or greater than total of returned items."));
                return;
            }

            // The payment fields and the derived payment mode are written while SyncLocker is
            // held. The lock stays held while any payment dialogs below are open.
            lock (SyncLocker) {
                // Quick cash path. It is taken only when the sender is a non-blank string equal,
                // ignoring case, to the Ctrl+F4 pay-cash label text. Any other sender, such as the
                // clicked button, opens the receipt dialog instead. The whole unpaid amount counts
                // as received in cash with no change. For example, UnpaidUnsettled 250 gives
                // PaidSettled 250 and TotalOfRcvdInstruments 250, leaves 0 unpaid, and adds one
                // cash entry of 250.
                if (sender is string description && !string.IsNullOrWhiteSpace(description) && string.Compare(description, lblShortCutCtrlF4PayCash.Text, true) == 0) {
                    SaleOrder.PaidSettled = SaleOrder.UnpaidUnsettled;
                    SaleOrder.TotalOfRcvdInstruments = SaleOrder.UnpaidUnsettled;
                    SaleOrder.UnpaidUnsettled = 0.0m;
                    SaleOrder.ChangeReturnedAsCash = 0.0m;
                    // The list is created when it is missing so that the cash entry can be added.
                    if (SaleOrder.PaymentInfoList == null) {
                        SaleOrder.PaymentInfoList = new List<VMPaymentInfo>();
                    }
                    SaleOrder.PaymentInfoList.Add(new VMPaymentInfo {
                        PaidToOrReceiptFromId = fldCustomerSelection.Customer.AccountIdPK,
                        PaidToOrReceiptFromName = fldCustomerSelection.Customer.AccountName,
                        DueAmount = SaleOrder.PaidSettled,
                        PaymentMode = (int)enPaymentMode.Cash,
                        PaymentModeName = CLocale.GetTextByName("CASH", "Cash"),
                        SettledAmount = SaleOrder.PaidSettled,
                        ReceivedAmount = SaleOrder.PaidSettled,
                        BalAmount = 0.0m,
                        CardOrBankOrVoucherName = "",
                        InstrumentNumber = "",
                        InstrumentIssueDate = CDT.GetCurrentDateTime(),
                        InstrumentAmount = 0.0m,
                        ApprovalNumber = "",
                        ApprovalDateTime = CDT.GetCurrentDateTime(),
                        UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        CreatedDate = CUtility.GetCurrentUtcDateTime()
                    });
                } else {
                    // The receipt dialog is given the unpaid amount, the amount precision, the
                    // selected customer and the three feature switches. Its Result decides which
                    // branch below runs.
                    using (PaymentReceiptAdvDialog paymentReceiptAdvDialog = new PaymentReceiptAdvDialog {
                        _DueAmount = SaleOrder.UnpaidUnsettled,
                        _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
                        _Account = fldCustomerSelection.Customer,
                        _AllowForeignCurrencies = CRuntimeSettings.EnableForeignCurrencies,
                        _AllowLoyaltyRedemption = CRuntimeSettings.LoyaltyProgramFeatureEnabled,
                        _AllowLayBy = CRuntimeSettings.EnableLaybySales
                    }
                    ) {
                        // Loyalty redemption callback for the dialog. It values the requested
                        // points, asks for the discount and coupon rules those points pay for, and
                        // stores them on the order. When at least one rule applies, it
                        // re-finalizes the grid so the discount is priced in, refreshes
                        // m_SaleOrder and returns true. Otherwise it returns false.
                        paymentReceiptAdvDialog.OnRedeemLoyaltyPoints += (RedeemLoyaltyPoints)((Decimal points) => {
                            Decimal valuedLoyaltyPoints = CClientContext.Current.LinkedPOS.GetValuedLoyaltyPoints(m_SaleOrder, points);
                            m_SaleOrder.AppliedLoyaltyDiscountRuleList =
                                CClientContext.Current.LinkedPOS.GetApplicableDiscountsAndCouponsForLoyaltyPointRedemption(m_SaleOrder, valuedLoyaltyPoints);
                            if ((m_SaleOrder.AppliedLoyaltyDiscountRuleList != null) && (m_SaleOrder.AppliedLoyaltyDiscountRuleList.Count > 0)) {
                                GridSaleOrderItems.FinalizeSaleOrder();
                                m_SaleOrder = GridSaleOrderItems.SaleOrder;
                                return true;
                            }
                            return false;
                        });

                        paymentReceiptAdvDialog.ShowDialog(FindForm());
                        // Foreign-currency tender opens a second dialog for the same unpaid
                        // amount. Only an OK result copies its amounts, payment entries and FX
                        // entries onto the order. Any other result returns and nothing is posted.
                        if (paymentReceiptAdvDialog.Result == enDialogResult.Foreign) {
                            using (PaymentReceiptFxDialog paymentReceiptFxDialog = new PaymentReceiptFxDialog {
                                _DueAmount = SaleOrder.UnpaidUnsettled,
                                _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
                                _Account = m_SaleOrder.Customer
                            }
                            ) {
                                if (paymentReceiptFxDialog.ShowDialog(FindForm()) == DialogResult.OK) {
                                    SaleOrder.PaidSettled = paymentReceiptFxDialog._PaidSettledAmount;
                                    SaleOrder.UnpaidUnsettled = paymentReceiptFxDialog._UnpaidUnsettledAmount;
                                    SaleOrder.TotalOfRcvdInstruments = paymentReceiptFxDialog._TotalOfRcvdInstruments;
                                    SaleOrder.ChangeReturnedAsCash = paymentReceiptFxDialog._ChangeReturnedAsCash;
                                    SaleOrder.PaymentInfoList = paymentReceiptFxDialog._PaymentInfoList;
                                    SaleOrder.PaymentInfoFXList = paymentReceiptFxDialog._PaymentInfoFXList;
                                } else {
                                    return;
                                }
                            }
                        } else if (paymentReceiptAdvDialog.Result == enDialogResult.Layby) {
                            // Layby is refused for the walk-in account. Otherwise the customer is
                            // stamped on the order and the order is handed to the layby creation
                            // dialog. The screen resets only on OK, and this branch always
                            // returns, so the posting below never runs for a layby.
                            if (
                                string.Compare(
                                    fldCustomerSelection.Customer.AccountIdPK,
                                    POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                                    true
                                ) == 0
                            ) {
                                Msg.Err(CLocale.GetTextByName("ERR_LAYBY_FOR_WALKIN_CUSTOMER", "Layby for Walk-In Customer is not allowed. Please select customer."));
                                return;
                            }
                            m_SaleOrder.Customer = fldCustomerSelection.Customer;
                            m_SaleOrder.AccountIdFK = fldCustomerSelection.Customer.AccountIdPK;
                            m_SaleOrder.AccountNumber = fldCustomerSelection.Customer.AccountNumber;
                            m_SaleOrder.AccountName = fldCustomerSelection.Customer.AccountName;
                            using (SaleOrderLaybyCreationDialog saleOrderLaybyCreationDialog = new SaleOrderLaybyCreationDialog()) {
                                saleOrderLaybyCreationDialog.SaleOrder = m_SaleOrder;
                                if (saleOrderLaybyCreationDialog.ShowDialog(FindForm()) == DialogResult.OK) {
                                    Reset();
                                }
                            }
                            return;
                        } else if (paymentReceiptAdvDialog.Result == enDialogResult.OK) {
                            // An OK result from the receipt dialog copies the settled, unpaid,
                            // received and change amounts and the payment entries onto the order.
                            SaleOrder.PaidSettled = paymentReceiptAdvDialog._PaidSettledAmount;
                            SaleOrder.UnpaidUnsettled = paymentReceiptAdvDialog._UnpaidUnsettledAmount;
                            SaleOrder.TotalOfRcvdInstruments = paymentReceiptAdvDialog._TotalOfRcvdInstruments;
                            SaleOrder.ChangeReturnedAsCash = paymentReceiptAdvDialog._ChangeReturnedAsCash;
                            SaleOrder.PaymentInfoList = paymentReceiptAdvDialog._PaymentInfoList;
                        } else {
                            // Any other dialog result cancels payment. Loyalty rules applied
                            // through the callback are cleared and the grid is re-finalized, which
                            // removes their discount from the totals.
                            if (m_SaleOrder.AppliedLoyaltyDiscountRuleList.Count > 0) {
                                m_SaleOrder.AppliedLoyaltyDiscountRuleList.Clear();
                                GridSaleOrderItems.FinalizeSaleOrder();
                            }
                            return;
                        }
                    }
                }

                // Derives the order's payment mode id from the entries and the amount settled. No
                // entries gives 0. With GrandTotal 100: one cash entry with PaidSettled 100 takes
                // that entry's mode, two entries with PaidSettled 100 give 8, and any entries with
                // PaidSettled 60 give 7.
                if (SaleOrder.PaymentInfoList == null || SaleOrder.PaymentInfoList.Count == 0) {
                    SaleOrder.PaymentModeIdFK = 0;
                } else if (SaleOrder.PaymentInfoList.Count == 1 && SaleOrder.PaidSettled >= SaleOrder.GrandTotal) {
                    SaleOrder.PaymentModeIdFK = SaleOrder.PaymentInfoList[0].PaymentMode;
                } else if (SaleOrder.PaymentInfoList.Count > 1 && SaleOrder.PaidSettled >= SaleOrder.GrandTotal) {
                    SaleOrder.PaymentModeIdFK = 8;
                } else if (SaleOrder.PaymentInfoList.Count > 0 && SaleOrder.PaidSettled < SaleOrder.GrandTotal) {
                    SaleOrder.PaymentModeIdFK = 7;
                }

                // The display name comes from the cached payment types, indexed by the id chosen
                // above.
                SaleOrder.PaymentModeName = CClientContext.Current.LinkedPOS.Cache.PaymentTypes[SaleOrder.PaymentModeIdFK].PaymentModeName;
            }

            // Customer, address and contact fields are copied from the selected customer onto the
            // order, so the receipt, SMS and posted record use the current selection.
            SaleOrder.Customer = fldCustomerSelection.Customer;
            SaleOrder.AccountIdFK = fldCustomerSelection.Customer.AccountIdPK;
            SaleOrder.AccountNumber = fldCustomerSelection.Customer.AccountNumber;
            SaleOrder.AccountName = fldCustomerSelection.Customer.AccountName;
            SaleOrder.PostalAddress = fldCustomerSelection.Customer.PostalAddress;
            SaleOrder.City = fldCustomerSelection.Customer.City;
            SaleOrder.StateOrProvince = fldCustomerSelection.Customer.StateOrProvince;
            SaleOrder.ZipCode = fldCustomerSelection.Customer.ZipCode;
            SaleOrder.CountryISOFK = fldCustomerSelection.Customer.CountryISOFK;
            SaleOrder.CountryName = fldCustomerSelection.Customer.CountryName;
            SaleOrder.Mobile = fldCustomerSelection.Customer.Mobile;
            SaleOrder.OrderDeliveryAddress = fldDeliverySelection.OrderDeliveryAddress;
            SaleOrder.OrderDeliveryDetails = fldDeliverySelection.OrderDeliveryDetails;
            SaleOrder.DeliveryOrderNumber = fldDeliverySelection.DeliveryOrderNumber;
            SaleOrder.DeliveryCharges = fldDeliveryCharges._Value;
            // Order type 0 is always used here. The start/end-of-day id ties the sale to the open
            // business day in the runtime settings.
            SaleOrder.OrderTypeIdFK = 0;
            SaleOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            SaleOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            SaleOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            SaleOrder.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            SaleOrder.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            SaleOrder.ReferenceNumber = fldOrderReference._Value;
            SaleOrder.Comments = txtInvoiceNotes.Text;

            // When both a delivery address and delivery details are selected, the sale gets source
            // type 1. The existing details are marked as an edit, linked to this order and
            // address, set to status 2 and stamped with the current user and time.
            if (SaleOrder.OrderDeliveryAddress != null && SaleOrder.OrderDeliveryDetails != null) {
                SaleOrder.SaleOrderSourceTypeIdFK = 1;
                if (SaleOrder.OrderDeliveryDetails == null) {
                    SaleOrder.OrderDeliveryDetails = new VMOrderDeliveryDetails {
                        Action = enAction.Add,
                        OrderDeliveryIdPK = Guid.NewGuid().ToString(),
                        OrderIdFK = SaleOrder.SaleOrderIdPK,
                        OrderDeliveryAddressIdFK = SaleOrder.OrderDeliveryAddress.OrderDeliveryAddressIdPK,
                        OrderDeliveryStatusIdFK = 2,
                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        CreatedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                        CreatedAtDateTime = CUtility.GetCurrentDateTime(),
                        ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        ModifiedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                        ModifiedAtDateTime = CUtility.GetCurrentDateTime()
                    };
                } else {
                    SaleOrder.OrderDeliveryDetails.Action = enAction.Edit;
                    SaleOrder.OrderDeliveryDetails.OrderIdFK = SaleOrder.SaleOrderIdPK;
                    SaleOrder.OrderDeliveryDetails.OrderDeliveryAddressIdFK = SaleOrder.OrderDeliveryAddress.OrderDeliveryAddressIdPK;
                    SaleOrder.OrderDeliveryDetails.OrderDeliveryStatusIdFK = 2;
                    SaleOrder.OrderDeliveryDetails.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    SaleOrder.OrderDeliveryDetails.ModifiedByFullName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                    SaleOrder.OrderDeliveryDetails.ModifiedAtDateTime = CUtility.GetCurrentDateTime();
                }
            }

            // Underpaid sales are borrow invoices and must pass four gates in order: permission
            // 56, a non-walk-in customer, the cashier's confirmation and a supervisor override.
            // Each failure clears applied loyalty rules, re-finalizes the grid and refreshes
            // m_SaleOrder before returning. For example, GrandTotal 500 with PaidSettled 300
            // enters this block.
            if (SaleOrder.PaidSettled < SaleOrder.GrandTotal) {
                if (
                    CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                        0,
                        56
                    ) != enReturnCode.Success
                ) {
                    m_SaleOrder.AppliedLoyaltyDiscountRuleList?.Clear();
                    GridSaleOrderItems.FinalizeSaleOrder();
                    m_SaleOrder = GridSaleOrderItems.SaleOrder;
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_ACCESS_DENIED", "You do not have permissions to create borrow Invoice."));
                    return;
                }
                if (
                    string.Compare(
                        fldCustomerSelection.Customer.AccountIdPK,
                        POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                        true
                    ) == 0
                ) {
                    m_SaleOrder.AppliedLoyaltyDiscountRuleList?.Clear();
                    GridSaleOrderItems.FinalizeSaleOrder();
                    m_SaleOrder = GridSaleOrderItems.SaleOrder;
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));
                    return;
                }
                if (Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?")) != DialogResult.Yes) {
                    m_SaleOrder.AppliedLoyaltyDiscountRuleList?.Clear();
                    GridSaleOrderItems.FinalizeSaleOrder();
                    m_SaleOrder = GridSaleOrderItems.SaleOrder;
                    return;
                }
                // The override prompt is shown on the owning form. Any result other than Success
                // stops the sale.
                if (CUserAuth.CreditSaleSupervisorOverride(FindForm(), true) != enReturnCode.Success) {
                    m_SaleOrder.AppliedLoyaltyDiscountRuleList?.Clear();
                    GridSaleOrderItems.FinalizeSaleOrder();
                    m_SaleOrder = GridSaleOrderItems.SaleOrder;
                    return;
                }
            }
            // These locals are captured by the lambda below and read after the wait dialog
            // returns. retCode starts as Success, so a loyalty failure inside the lambda does not
            // turn a posted sale into an error.
            bool bContinue = true;
            enReturnCode retCode = enReturnCode.Success;
            List<VMAccountStatement> accountStatment = null;
            // The sale is posted, loyalty is processed and the day's account statement is fetched
            // while the wait dialog is shown.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                () => {

                    #region -save sale order-
                    // The order is posted together with HoldInvoiceId. Any other result ends the
                    // lambda at once, so loyalty and the statement refresh are skipped, and the
                    // code below reports the error.
                    retCode = CClientContext.Current.LinkedPOS.PostRetailSaleOrder(m_SaleOrder, HoldInvoiceId);
                    #endregion

                    if (retCode != enReturnCode.Success) {
                        return;
                    }

                    #region -loyalty point addition/subtraction-
                    // Earning path. It runs only when the loyalty feature is on, the user holds
                    // the loyalty permission, no redemption rules were applied to this sale and
                    // the customer is not walk-in. Otherwise, the redemption path runs when
                    // HasUsedLoyaltyPoints is 1.
                    if (
                        CRuntimeSettings.LoyaltyProgramFeatureEnabled &&
                        CClientContext.Current.LinkedPOS.CheckAnyPermissions(POSPermissions.LOYALTY_ACCN_ALLOW) == enReturnCode.Success &&
                        (m_SaleOrder.AppliedLoyaltyDiscountRuleList == null || m_SaleOrder.AppliedLoyaltyDiscountRuleList.Count == 0) &&
                        (string.Compare(fldCustomerSelection.Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                    ) {
                        // The points amount passed is GrandTotal times the scheme's earning factor
                        // when earning is required, and 0 otherwise. For example, GrandTotal 200
                        // with a factor of 0.1 passes 20.
                        VMMemberPointStatus memberPointsStatus = CClientContext.Current.LinkedPOS.MemberPointStatus(
                            m_SaleOrder.AccountIdFK,
                            m_SaleOrder.SaleOrderIdPK,
                            m_SaleOrder.Comments,
                            m_SaleOrder.GrandTotal,
                            SaleOrder.LoyaltyPointsEarningProcessRequired ? (m_SaleOrder.GrandTotal * CClientContext.Current.LinkedPOS.Cache.LoyaltyScheme.AmountSpentToEarnPointsFactor) : 0.0m,
                            DateTime.Today
                        );

                        if (memberPointsStatus != null) {
                            // A loyalty error is written into the order's RetCode and RetMsg
                            // instead of stopping the sale, which is already posted at this point.
                            if (memberPointsStatus.ErrorCode != enReturnCode.Success) {
                                SaleOrder.RetCode = (int)memberPointsStatus.ErrorCode;
                                SaleOrder.RetMsg = CLocale.GetTextByName(memberPointsStatus.ErrorCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, memberPointsStatus.ErrorCode]);
                            } else {

                                if (SaleOrder.LoyaltyPointsEarningProcessRequired) {
                                    // One earning record is built and activated for each earning
                                    // detail returned by the status call.
                                    foreach (DTOMemberPointDetailsEarning earning in memberPointsStatus.MemberPointDetailsEarningList) {
                                        VMMemberPointEarningSale vmEarningRecord = new VMMemberPointEarningSale {
                                            AccountIdFK = memberPointsStatus.MemberPointsAccountStatus.MemberPoints.AccountIdFK,
                                            MemberPointsIdFK = memberPointsStatus.MemberPointsAccountStatus.MemberPoints.AccountIdFK,
                                            MemberPointEarningIdFK = earning.MemberPointEarningIdFK,
                                            EarningCycle = earning.EarningCycle,
                                            PointsEarned = earning.PointsEarned,
                                            FirstCyclePointsEarned = earning.FirstCyclePointsEarned,
                                            SubsequentCyclesPointsEarned = earning.SubsequentCyclesPointsEarned,
                                            NumberOfSubsequentCyclesEarned = earning.NumberOfSubsequentCyclesEarned,
                                            EarnedAmount = m_SaleOrder.GrandTotal,
                                            EarnedDate = DateTime.Today,
                                            CreditNoteId = null,
                                            CommentsOrNotes = m_SaleOrder.Comments,
                                            OfficeIdFK = memberPointsStatus.SaleOrder.OfficeIdFK,
                                            SaleDeskId = memberPointsStatus.SaleOrder.SalesDeskIdFK,
                                            InvoiceId = m_SaleOrder.SaleOrderIdPK,
                                            InvoiceNumberLabel = memberPointsStatus.SaleOrder.InvoiceNumber,
                                            InvoiceAmount = m_SaleOrder.GrandTotal,
                                            MemberPointsAccountStatus = memberPointsStatus.MemberPointsAccountStatus,
                                            DiscountRuleId = null,
                                            PaymentModeIdFK = memberPointsStatus.SaleOrder.PaymentModeIdFK,
                                            SchemeType = memberPointsStatus.MemberPointsAccountStatus.SchemeType,
                                            SchemeTypeName = memberPointsStatus.MemberPointsAccountStatus.SchemeTypeName
                                        };

                                        VMMemberPointEarningSaleResult memberPointEarningSaleActivateResult =
                                            CClientContext.Current.LinkedPOS.ActivateSalePointsEarningForMembershipAccounts(vmEarningRecord);

                                        // When activation reports an error or a bonus point value,
                                        // that detail's points are taken back out of
                                        // TotalEarnedPoints and the member's points record is
                                        // updated. A null result changes nothing.
                                        if (
                                            memberPointEarningSaleActivateResult != null &&
                                            (
                                                memberPointEarningSaleActivateResult.ErrorCode != enReturnCode.Success ||
                                                memberPointEarningSaleActivateResult.EarnedBonusLoyaltyPoint.HasValue
                                            )
                                        ) {
                                            memberPointsStatus.MemberPointsAccountStatus.MemberPoints.TotalEarnedPoints -= earning.PointsEarned;
                                            CClientContext.Current.LinkedPOS.UpdateMemberPointsAccountStatus(memberPointsStatus.MemberPointsAccountStatus.MemberPoints);
                                        }
                                    }
                                }
                            }

                        }
                        memberPointsStatus = null;
                    } else if (SaleOrder.HasUsedLoyaltyPoints == 1) {
                        VMMemberPointStatus memberPointsStatus = CClientContext.Current.LinkedPOS.GetMemberPointsAccountStatus(
                            fldCustomerSelection.Customer.AccountIdPK, DateTime.Today, m_SaleOrder.GrandTotal
                        );

                        if (memberPointsStatus != null) {
                            if (memberPointsStatus.ErrorCode != enReturnCode.Success) {
                                // A status error ends the lambda here, so the account statement
                                // below is not refreshed for this sale.
                                return;
                            }

                            // The points redeemed on the order are converted to a cash value once,
                            // before the loop spends the points across the redeemable entries.
                            Decimal totalRedeemedAmount = 0.0m;
                            Decimal totalRedeemedPoints = 0.0m;
                            totalRedeemedPoints = SaleOrder.LoyaltyPointsRedeemed;
                            totalRedeemedAmount = CClientContext.Current.LinkedPOS.GetPointsCashValueInCurrency(totalRedeemedPoints);
                            // The points are consumed across entries in list order until none
                            // remain. For example, 150 points against balances of 100 and 80 gives
                            // a record of 100 and then a record of 50, and the loop stops after
                            // the second.
                            foreach (DTORedeemableMemberPointDetails rdmPtDet in memberPointsStatus.RedeemableMemberPointDetailsList) {
                                if (totalRedeemedPoints <= 0) {
                                    break;
                                }
                                if (rdmPtDet.BalanceRedeemablePoints >= 0) {
                                    VMMemberPointRedeemed vmRedeemRecord =
                                        new VMMemberPointRedeemed {
                                            AccountIdFK = memberPointsStatus.SaleOrder.AccountIdFK,
                                            MemberPointsIdFK = memberPointsStatus.MemberPointsAccountStatus.MemberPoints.MemberPointsIdPK,
                                            MemberPointEarningIdFK = rdmPtDet.MemberPointDetailsEarning.MemberPointEarningIdFK,
                                            MemberPointDetailsEarningId = rdmPtDet.MemberPointDetailsEarning.MemberPointsDetailsEarningIdPK,
                                            PointsEarned = rdmPtDet.MemberPointDetailsEarning.PointsEarned,
                                            FirstCyclePointsEarned = rdmPtDet.MemberPointDetailsEarning.FirstCyclePointsEarned,
                                            SubsequentCyclesPointsEarned = rdmPtDet.MemberPointDetailsEarning.SubsequentCyclesPointsEarned,
                                            NumberOfSubsequentCyclesEarned = rdmPtDet.MemberPointDetailsEarning.NumberOfSubsequentCyclesEarned,
                                            EarningCycle = rdmPtDet.MemberPointDetailsEarning.EarningCycle,
                                            PointsRedemptionReasonIdFK = 0,
                                            ReasonForPointsRedemption = CLocale.GetTextByName("CONVERSION_POINT_TO_CASH", "Redeemed in cash"),
                                            PointsRedeemed = rdmPtDet.BalanceRedeemablePoints > totalRedeemedPoints ? totalRedeemedPoints : rdmPtDet.BalanceRedeemablePoints,
                                            CashRedeemed = rdmPtDet.BalanceRedeemablePoints > totalRedeemedPoints ? totalRedeemedAmount : CClientContext.Current.LinkedPOS.GetPointsCashValueInCurrency(rdmPtDet.BalanceRedeemablePoints),
                                            RedeemedDate = DateTime.Today,
                                            CommentsOrNotes = string.Concat(m_SaleOrder.Comments, "\n", CLocale.GetTextByName("CONVERSION_POINT_TO_CASH", "Redeemed in cash")),
                                            OfficeIdFK = m_SaleOrder.OfficeIdFK,
                                            SaleDeskId = m_SaleOrder.SalesDeskIdFK,
                                            CreditNoteId = null,
                                            InvoiceId = m_SaleOrder.SaleOrderIdPK,
                                            InvoiceNumberLabel = m_SaleOrder.InvoiceNumber,
                                            InvoiceAmount = m_SaleOrder.GrandTotal,
                                            MemberPointsAccountStatus = memberPointsStatus.MemberPointsAccountStatus,
                                            PaymentModeIdFK = memberPointsStatus.SaleOrder.PaymentModeIdFK,
                                            LoyaltyPointsRedeemedProcessingStatus = memberPointsStatus.MemberPointsAccountStatus.MemberPoints.LoyaltyPointsRedeemedProcessingStatus,
                                            SchemeType = memberPointsStatus.MemberPointsAccountStatus.SchemeType,
                                            SchemeTypeName = memberPointsStatus.MemberPointsAccountStatus.SchemeTypeName
                                        };

                                    // One redeemed record is added for each entry used, with the
                                    // reason text for a cash redemption.
                                    CClientContext.Current.LinkedPOS.AddLoyaltyPointsRedeemedRecord(vmRedeemRecord);
                                    // Subtracts the same amount recorded in PointsRedeemed, which
                                    // is the smaller of the entry balance and the points still
                                    // left.
                                    totalRedeemedPoints -= (rdmPtDet.BalanceRedeemablePoints > totalRedeemedPoints ? totalRedeemedPoints : rdmPtDet.BalanceRedeemablePoints);
                                }
                            }
                        }
                    }
                    #endregion

                    #region -refresh account statement
                    // A failure while fetching the statement is swallowed, so the sale still
                    // counts as completed.
                    try {
                        // The same day is used for both ends, so only today's breakdown is
                        // requested.
                        short fromDay = (short)CUtility.CurrentDay;
                        short toDay = (short)CUtility.CurrentDay;
                        accountStatment = CClientContext.Current.LinkedPOS.GetAccountStatementDailyBreakup(m_SaleOrder.AccountIdFK, fromDay, toDay);
                    } catch { }
                    #endregion

                }
            );

            if (!bContinue) {
                return;
            }
            // Chooses the error text. When the localized message is one of the two generic
            // unknown-error texts, the return code name is shown instead. Otherwise the client's
            // LastErrorMessage is preferred when it is not blank, and the localized message is
            // shown last.
            if (retCode != enReturnCode.Success) {
                var errMsg = CLocale.GetTextByName(
                    retCode.ToString(),
                    MsgMap.INST[
                        CClientContext.Current.CurrentLanguage.LanguageISO2,
                        retCode
                    ]
                );

                if (!string.IsNullOrWhiteSpace(errMsg)) {
                    if (errMsg.Contains("Unknown error occurred") || errMsg.Contains("نامعلوم تکنیکی خرابی واقع ہوئی ہے۔")) {
                        Msg.Err(retCode.ToString());
                        return;
                    }
                }

                if (!string.IsNullOrWhiteSpace(CClientContext.Current.LinkedPOS.LastErrorMessage)) {
                    Msg.Err(CClientContext.Current.LinkedPOS.LastErrorMessage);
                    return;
                }

                Msg.Err(errMsg);
                return;
            }

            // An invoice SMS is sent only when SMS sending is enabled, the order's account is not
            // walk-in and the order has a mobile number.
            if (CRuntimeSettings.IsIvoiceSMSSendingEnabled) {
                if (
                    string.Compare(
                        SaleOrder.AccountIdFK,
                        POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                        true
                    ) != 0
                ) {
                    if (!string.IsNullOrEmpty(SaleOrder.Mobile)) {
                        // The SMS is sent on a separate task without waiting for it, so printing
                        // and Reset go ahead at once.
                        Task.Run(
                            () => {
                                MessageResponse rsSMSInfo = CClientContext.Current.SendSMS(
                                    SaleOrder.Mobile,
                                    string.Format(
                                        CLocale.GetTextByName(
                                            "SMS_TEXT_INVOICECREATED",
                                            "Dear {0}\n\n" +
                                            "Thank you for shopping Sample Outfitters. Your invoice No is {1}. We look forward to welcoming you in store again soon."
                                        ),
                                        fldCustomerSelection.Customer.AccountName,
                                        SaleOrder.InvoiceNumber
                                    )
                                );

                                // A failed send, meaning a non-null response with an error code,
                                // is queued as a request to head office. A null response queues
                                // nothing.
                                if (rsSMSInfo != null && rsSMSInfo.ErrorCode != enReturnCode.Success) {
                                    // With SMSMethod 0 the request is a PUT to the URI template,
                                    // with SALENUMBER, CUSTOMER and MOBILENUMBER replaced by the
                                    // invoice number, customer name and mobile. Any other method
                                    // posts the configured talk objects unchanged.
                                    DataTalkRequest dataTalkRequest = new DataTalkRequest {
                                        LocalId = SaleOrder.SaleOrderIdPK,
                                        TalkType = CRuntimeSettings.SMSMethod == 0 ? "PUT" : "POST",
                                        TalkObjects = (CRuntimeSettings.SMSMethod == 0) ?
                                            CRuntimeSettings.SMS_Talk_Objects_URI
                                                .Replace("SALENUMBER", SaleOrder.InvoiceNumber)
                                                .Replace("CUSTOMER", fldCustomerSelection.Customer.AccountName)
                                                .Replace("MOBILENUMBER", fldCustomerSelection.Customer.Mobile) :
                                            CRuntimeSettings.SMS_Talk_Objects,
                                        RequestId = null,
                                        RequestType = CRuntimeSettings.SMS_Request_Type,
                                        MessageBody = null,
                                        CreatedDateTime = DateTime.Now
                                    };

                                    CClientContext.Current.LinkedPOS.AddHQDataTalkRequest(dataTalkRequest);
                                }
                            }
                        );
                    }
                }
            }

            #region -print sale invoice-
            // Prints the customer receipt with the selected delivery address on the owning form.
            CReportManagerEx.PrintRetailSaleReceipt(
                SaleOrder,
                fldDeliverySelection.DeliveryAddress,
                false,
                this.FindForm()
            );
            #endregion

            // Department tickets go to the main window instead of this control's form.
            CReportManagerEx.PrintRetailSaleDepartmentTickets(
                SaleOrder,
                CClientGlobal.MainWindowInstance
            );

            // One coupon is printed for each discount coupon the sale earned, in list order. A
            // null list prints none.
            if (SaleOrder.EarnedDiscountCouponsList != null) {
                for (int i = 0; i < SaleOrder.EarnedDiscountCouponsList.Count; i++) {
                    VMDiscountCouponsIssuedEarned discountCoupon = SaleOrder.EarnedDiscountCouponsList[i];
                    CReportManagerEx.PrintDiscountCoupon(discountCoupon, this.FindForm());
                }
            }

            // Clears the screen for the next sale, after the order has been posted and printed.
            Reset();
        }

        protected virtual void btnSelServicePayment_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Cancelling a self-service sale resets the screen, unless the control is view-only.
        /// </summary>
        protected virtual void btnSelfServiceCancel_Click(object sender, EventArgs e) {
            if (m_ViewOnly) {
                return;
            }

            Reset();
        }
    }
}

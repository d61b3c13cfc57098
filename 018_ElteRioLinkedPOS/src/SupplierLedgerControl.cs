/*
 * Shows one supplier's ledger as a paged grid with debit, credit and balance totals, and lets the
 * user record receipts from and payments to that supplier. The host sets SupplierAccountPK,
 * SupplierAccountNumber and SupplierName. Load, page and filter requests from the grid all go
 * through DGVLedger__OnGridViewFilter, which fetches one page of entries and, when that page has
 * rows, the account statement that drives the totals. The receive and pay handlers build a payment
 * dialog from the stored supplier fields and the current balance, save the entry, print a voucher
 * and refresh the page. Each handler first checks a permission and stops with an error message if
 * it fails.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class SupplierLedgerControl : UserControl
    {
        /// <summary>
        /// Cached totals behind the Debits, Credits and Balance properties; m_Balance is read by
        /// the payment handlers to prefill the due amount.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Debits;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Credits;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Balance;

        /// <summary>
        /// Last statement returned by GetAccountStatement; it stays null until a page with at least
        /// one row has been loaded.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccountStatement m_AccountStatement;

        /// <summary>
        /// Ledger account key passed to every ledger, statement and save call; the empty default
        /// stays in use until the host sets it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierAccountPK = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierAccountNumber = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_SupplierName = "";

        /// <summary>
        /// Setting the key reloads the current grid page, so the rows and totals switch to the new
        /// account straight away.
        /// </summary>
        public string SupplierAccountPK
        {
            get { return m_SupplierAccountPK; }
            set
            {
                m_SupplierAccountPK = value;

                // The grid is created in InitializeComponent; the check skips the refresh if the
                // setter runs while the grid does not exist.
                if (GridSupplierLedger is not null)
                {
                    GridSupplierLedger.RefreshCurrentPage();
                }
            }
        }

        /// <summary>
        /// Only stored; it is copied into the payment dialogs as the counterparty account number.
        /// </summary>
        public string SupplierAccountNumber
        {
            get { return m_SupplierAccountNumber; }
            set { m_SupplierAccountNumber = value; }
        }

        /// <summary>
        /// Also shown as the grid heading, both here and again in the Load handler.
        /// </summary>
        public string SupplierName
        {
            get { return m_SupplierName; }
            set
            {
                m_SupplierName = value;

                if (GridSupplierLedger is not null)
                {
                    GridSupplierLedger._HeadingText = value;
                }
            }
        }

        /// <summary>
        /// The private setter stores the value and writes it to its label, formatted with the
        /// locale's amount decimals.
        /// </summary>
        public decimal Debits
        {
            get { return m_Debits; }
            private set
            {
                m_Debits = value;

                // When called off the UI thread, the label update is marshalled through Invoke,
                // and any exception inside that delegate is swallowed so the background caller is
                // not interrupted.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            lblDebitValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        catch { }
                    }));
                }
                else
                {
                    lblDebitValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }

        public decimal Credits
        {
            get { return m_Credits; }
            private set
            {
                m_Credits = value;

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            lblCreditValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        catch { }
                    }));
                }
                else
                {
                    lblCreditValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }

        /// <summary>
        /// Balance is Debits minus Credits. The sign picks colour and caption, and the minus sign
        /// is then stripped from the text so only the magnitude shows. For example, debits 300 and
        /// credits 500 give -200, shown as 200.00 in green under "Balance"; debits 500 and credits
        /// 300 give 200, shown in red under "Advance".
        /// </summary>
        public decimal Balance
        {
            get { return m_Balance; }
            private set
            {
                m_Balance = value;

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            lblBalanceValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);

                            // At zero only the colour is reset to black; the caption keeps
                            // whatever the last non-zero balance set.
                            if (value == 0M)
                            {
                                lblBalanceValue.ForeColor = System.Drawing.Color.Black;
                            }
                            else if (value > 0)
                            {
                                lblBalanceValue.ForeColor = System.Drawing.Color.Red;
                                lblBalanceTitle.Text = CLocale.GetTextByName("ADVANCE", "Advance");
                                lblBalanceValue.Text = lblBalanceValue.Text.Replace("-", "");
                            }
                            else if (value < 0)
                            {
                                lblBalanceValue.ForeColor = System.Drawing.Color.Green;
                                lblBalanceTitle.Text = CLocale.GetTextByName("BALANCE", "Balance");
                                lblBalanceValue.Text = lblBalanceValue.Text.Replace("-", "");
                            }
                        }
                        catch { }
                    }));
                }
                else
                {
                    // UI-thread branch with the same formatting, colour and caption rules as the
                    // invoked branch above.
                    lblBalanceValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);

                    if (value == 0M)
                    {
                        lblBalanceValue.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (value > 0)
                    {
                        lblBalanceValue.ForeColor = System.Drawing.Color.Red;
                        lblBalanceTitle.Text = CLocale.GetTextByName("ADVANCE", "Advance");
                        lblBalanceValue.Text = lblBalanceValue.Text.Replace("-", "");
                    }
                    else if (value < 0)
                    {
                        lblBalanceValue.ForeColor = System.Drawing.Color.Green;
                        lblBalanceTitle.Text = CLocale.GetTextByName("BALANCE", "Balance");
                        lblBalanceValue.Text = lblBalanceValue.Text.Replace("-", "");
                    }
                }
            }
        }

        /// <summary>
        /// Read-only view of the most recently fetched statement; it is refreshed only when a
        /// non-empty page loads.
        /// </summary>
        public VMAccountStatement AccountStatement
        {
            get { return m_AccountStatement; }
        }

        public SupplierLedgerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skipped in the designer because the body relies on the live client context and toolbar
        /// items.
        /// </summary>
        private void SupplierLedgerControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            Text = m_SupplierName;

            GridSupplierLedger._HeadingText = m_SupplierName;

            // The grid's built-in New and Remove buttons are relabelled. New is already wired to
            // btnReceiveFromSupplier__OnClicked through _OnNewButtonClicked in the designer;
            // Remove gets the pay-to-supplier Click handler here.
            foreach (ToolStripItem item in GridSupplierLedger.MainToolbar.Items)
            {
                if (string.Compare(item.Name, "btnNew", ignoreCase: true) == 0)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    item.Text = CLocale.GetTextByName("RECEIVE_FROM_SUPPLIER", "Receive from Supplier");
                    item.ToolTipText = CLocale.GetTextByName("RECEIVE_FROM_SUPPLIER", "Receive from Supplier");
                    item.TextImageRelation = TextImageRelation.ImageBeforeText;
                    // The wider fixed width keeps the longer localized caption plus image from
                    // being clipped.
                    item.Size = new System.Drawing.Size(175, item.Size.Height);
                }
                else if (string.Compare(item.Name, "btnRemove", ignoreCase: true) == 0)
                {
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    item.Text = $" {CLocale.GetTextByName("PAY_TO_SUPPLIER", "Pay to Supplier")}";
                    item.ToolTipText = CLocale.GetTextByName("PAY_TO_SUPPLIER", "Pay to Supplier");
                    item.TextImageRelation = TextImageRelation.ImageBeforeText;
                    item.Size = new System.Drawing.Size(175, item.Size.Height);
                    item.Click += btnPayToSupplier__OnClicked;
                }
            }

            // Log this action .. START

            VMAuditEntry auditEntry = new VMAuditEntry
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "VIEWED_SUPPLIER_LEDGER",
                Description = m_SupplierName
            };

            // Records that this supplier's ledger was opened by the current user, office and sales
            // desk, with a fresh GUID as the audit key.
            CClientContext.Current.LinkedPOS.AddAuditEntry(auditEntry);

            // Log this action .. END
        }

        /// <summary>
        /// The first load always requests page 1 with no filters.
        /// </summary>
        private void DGVLedger__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            DGVLedger__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Paging reuses the filter path with no filters, so paging alone does not carry any filter
        /// forward.
        /// </summary>
        private void DGVLedger__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            DGVLedger__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Single data path for the grid. It checks the view-ledger permission, fetches one page of
        /// entries for this account limited to the user's offices, and fills totalPages and
        /// dataSource by reference. On a failed permission check it returns with both left as the
        /// grid passed them.
        /// </summary>
        private void DGVLedger__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // CheckAnyPermissions receives 0 together with the view-supplier-ledger permission id;
            // anything other than Success is treated as not authorized.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_LEDGER.PermissionIdPK })
                != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NotAuthorized.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NotAuthorized]),
                    null);

                return;
            }

            // The call fills this list and totalPages by reference, using the grid's page size;
            // filters are converted with Transform only when present.
            List<VMLedgerGeneral> list = [];

            CClientContext.Current.LinkedPOS.GetLedgerGeneralEntriesList(
                new string[] { m_SupplierAccountPK },
                CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref list,
                filtersList != null ? filtersList.Transform() : null,
                neededPageNumber,
                GridSupplierLedger._RecordsPerPage,
                ref totalPages);

            // The list is converted into the DataTable the grid binds to, mapped by property name
            // onto the designer columns such as CreatedDate, Debit and Credit.
            dataSource = list.ToDataTable<VMLedgerGeneral>(true);

            // Totals come from the whole-account statement, not from the rows on this page. They
            // are refreshed only when the page has rows, so an empty page leaves the previous
            // totals on screen.
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                CClientContext.Current.LinkedPOS.GetAccountStatement(
                    new string[] { m_SupplierAccountPK },
                    ref m_AccountStatement
                    );

                Debits = m_AccountStatement.Debits;
                Credits = m_AccountStatement.Credits;
                // Runs after Debits and Credits are assigned, so m_Debits and m_Credits already
                // hold the new statement values.
                Balance = m_Debits - m_Credits;
            }
        }

        /// <summary>
        /// Bound to the grid's New button. It needs the receive-from-supplier permission, opens a
        /// receipt dialog prefilled with the supplier and session details, and saves only when the
        /// dialog returns OK.
        /// </summary>
        private void btnReceiveFromSupplier__OnClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_RECIEVE_PAYMENT_FROM_SUPPPLIER.PermissionIdPK })
                != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NotAuthorized.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NotAuthorized]),
                    null);

                return;
            }

            using PaymentReceiptDialog prd = new PaymentReceiptDialog();

            prd.PaymentReceiptMode = enPaymentReceiptMode.ReceiveFromSupplier;
            prd.AllowedPaymentTypes |= enAllowedPaymentMode.OnAccount;

            prd.PaymentInfo.PaymentMode = (byte)enPaymentMode.Cash;
            prd.PaymentInfo.PaidToOrReceiptFromId = m_SupplierAccountPK;
            prd.PaymentInfo.PaidToOrReceiptFromAccountNumber = m_SupplierAccountNumber;
            prd.PaymentInfo.PaidToOrReceiptFromName = m_SupplierName;

            // Only a negative balance becomes a due amount, as its magnitude; for example -200
            // gives 200, while 0 or any positive balance gives 0.
            prd.PaymentInfo.DueAmount = m_Balance < 0M ? -1.0M * m_Balance : 0M;

            prd.AllowChangingPaidAmount = true;
            prd.AllowChangingPaymentMode = true;

            prd.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            prd.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            prd.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            prd.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            prd.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            prd.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

            if (prd.ShowDialog(FindForm()) != DialogResult.OK)
            {
                return;
            }

            enReturnCode rCode = CClientContext.Current.LinkedPOS.SaveSupplierLedgerEntry(prd.PaymentInfo,
                enPaymentReceiptMode.ReceiveFromSupplier);

            // After a successful save a receipt voucher is printed and the page is reloaded, which
            // also reloads the totals.
            if (rCode == enReturnCode.Success)
            {
                CReportManagerEx.PrintPaymentReceivedVoucher(prd.PaymentInfo, CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"),
                    enPaymentReceiptMode.ReceiveFromSupplier, FindForm());

                GridSupplierLedger.RefreshCurrentPage();
            }
            else
            {
                // If the mapped message is the generic unknown-error text, the code-name lookup is
                // used without that fallback text; otherwise the mapped message is given as the
                // fallback.
                string rCodeMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rCode];

                if (string.Compare(rCodeMsg, "Unknown error occurred.", ignoreCase: true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(rCode.ToString()), null);
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(rCode.ToString(), rCodeMsg), null);
                }
            }
        }

        /// <summary>
        /// Attached to the relabelled Remove button in the Load handler. It needs the make-payment
        /// permission and always saves in Payment mode, printing a payment voucher on success.
        /// </summary>
        private void btnPayToSupplier__OnClicked(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MAKE_PAYMENT_TO_SUPPPLIER.PermissionIdPK })
                != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NotAuthorized.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NotAuthorized]),
                    null);

                return;
            }

            // Trial edition in standalone mode uses the payment-only dialog, which also allows the
            // change-reservation-amount mode; every other edition and mode combination uses the
            // payment/receipt dialog set to Payment.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Trial
                && CLicenseInfo.INSTANCE.ClientMode == enClientMode.StandAlone)
            {
                using PaymentOnlyDialog pod = new PaymentOnlyDialog();

                pod.AllowedPaymentTypes |= enAllowedPaymentMode.OnAccount |
                    enAllowedPaymentMode.ChangeReservationAmount;

                pod.PaymentInfo.PaymentMode = (byte)enPaymentMode.Cash;
                pod.PaymentInfo.PaidToOrReceiptFromId = m_SupplierAccountPK;
                pod.PaymentInfo.PaidToOrReceiptFromAccountNumber = m_SupplierAccountNumber;
                pod.PaymentInfo.PaidToOrReceiptFromName = m_SupplierName;

                // Same due-amount rule as the receipt path: the magnitude of a negative balance,
                // otherwise 0.
                pod.PaymentInfo.DueAmount = m_Balance < 0M ? -1.0M * m_Balance : 0M;

                pod.AllowChangingPaidAmount = true;
                pod.AllowChangingPaymentMode = true;

                pod.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                pod.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                pod.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                pod.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                pod.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                pod.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

                if (pod.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }

                enReturnCode rCode = CClientContext.Current.LinkedPOS.SaveSupplierLedgerEntry(pod.PaymentInfo,
                    enPaymentReceiptMode.Payment);

                if (rCode == enReturnCode.Success)
                {
                    CReportManagerEx.PrintPaymentReceivedVoucher(pod.PaymentInfo, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"),
                        enPaymentReceiptMode.Payment, FindForm());

                    GridSupplierLedger.RefreshCurrentPage();
                }
                else
                {
                    string rCodeMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rCode];

                    if (string.Compare(rCodeMsg, "Unknown error occurred.", ignoreCase: true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(rCode.ToString()), null);
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(rCode.ToString(), rCodeMsg), null);
                    }
                }
            }
            else
            {
                using PaymentReceiptDialog prd = new PaymentReceiptDialog();

                prd.PaymentReceiptMode = enPaymentReceiptMode.Payment;
                prd.AllowedPaymentTypes |= enAllowedPaymentMode.OnAccount;

                prd.PaymentInfo.PaymentMode = (byte)enPaymentMode.Cash;
                prd.PaymentInfo.PaidToOrReceiptFromId = m_SupplierAccountPK;
                prd.PaymentInfo.PaidToOrReceiptFromAccountNumber = m_SupplierAccountNumber;
                prd.PaymentInfo.PaidToOrReceiptFromName = m_SupplierName;

                prd.PaymentInfo.DueAmount = m_Balance < 0M ? -1.0M * m_Balance : 0M;

                prd.AllowChangingPaidAmount = true;
                prd.AllowChangingPaymentMode = true;

                prd.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                prd.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                prd.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                prd.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                prd.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                prd.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

                if (prd.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }

                enReturnCode rCode = CClientContext.Current.LinkedPOS.SaveSupplierLedgerEntry(prd.PaymentInfo,
                    enPaymentReceiptMode.Payment);

                if (rCode == enReturnCode.Success)
                {
                    CReportManagerEx.PrintPaymentReceivedVoucher(prd.PaymentInfo, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"),
                        enPaymentReceiptMode.Payment, FindForm());

                    GridSupplierLedger.RefreshCurrentPage();
                }
                else
                {
                    string rCodeMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rCode];

                    if (string.Compare(rCodeMsg, "Unknown error occurred.", ignoreCase: true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(rCode.ToString()), null);
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(rCode.ToString(), rCodeMsg), null);
                    }
                }
            }
        }

        /// <summary>
        /// Opens details only for rows whose source type is a purchase order; rows of any other
        /// source type do nothing.
        /// </summary>
        private void GridSupplierLedger__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_LEDGER.PermissionIdPK })
                != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NotAuthorized.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NotAuthorized]),
                    null);

                return;
            }

            // Invalid rows, as judged by CTypeHelper.IsValid, are ignored without a message.
            if (!CTypeHelper.IsValid(_RowData))
            {

                return;
            }

            // Copies the row's columns into a ledger view model so its source type and source id
            // can be read.
            VMLedgerGeneral vmSLE = new VMLedgerGeneral().InjectFrom<VMLedgerGeneral>(_RowData);

            if (vmSLE is null)
            {
                return;
            }

            if (vmSLE.LedgerGeneralSourceTypeIdFK == (byte)enLedgerGeneralSourceType.PurchaseOrder)
            {
                VMPurchaseOrders vmPurchaseOrder = null;

                // Fetches the purchase order by the ledger entry's source id; if none comes back,
                // no dialog is shown.
                CClientContext.Current.LinkedPOS.GetPurchaseOrderOnlineOrOffline(
                    ref vmPurchaseOrder,
                    vmSLE.LedgerGeneralSourceSourceIdFK,
                    null);

                if (vmPurchaseOrder is not null)
                {
                    using PurchaseOrderDetailsDialog pod = new PurchaseOrderDetailsDialog();

                    pod.PurchaseOrder = vmPurchaseOrder;

                    pod.ShowDialog(FindForm());
                }
            }
        }

        /// <summary>
        /// Double-click behaves exactly like the View button, including its permission and row
        /// checks.
        /// </summary>
        private void GridSupplierLedger__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridSupplierLedger__OnViewButtonClicked(_RowIndex, _RowData);
        }

        /// <summary>
        /// Opens the ledger entry details dialog. The grid is asked to refresh only when that
        /// dialog closes with OK. On a failed permission check or an invalid row, the method
        /// returns before touching _ShouldRefreshGrid, so the caller's value stands.
        /// </summary>
        private void GridSupplierLedger__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_LEDGER.PermissionIdPK })
                != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NotAuthorized.ToString(),
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NotAuthorized]),
                    null);

                return;
            }

            if (!CTypeHelper.IsValid(_RowData))
            {

                return;
            }

            // Cleared before the dialog opens so that the grid does not refresh if the dialog ends
            // any other way.
            _ShouldRefreshGrid = false;

            VMLedgerGeneral ledgerEntry = new VMLedgerGeneral().InjectFrom<VMLedgerGeneral>(_RowData);

            using SupplierLedgerEntryDetails sled = new SupplierLedgerEntryDetails();

            // The dialog is given only the entry key, not the row data.
            sled.LedgerEntryId = ledgerEntry.LedgerIdPK;

            _ShouldRefreshGrid = sled.ShowDialog(FindForm()) == DialogResult.OK;
        }
    }
}

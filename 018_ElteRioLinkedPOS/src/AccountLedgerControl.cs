/*
 * Shows one account's general-ledger entries in a paged grid, with debit, credit and balance
 * totals, and adds toolbar actions chosen from the account's code. The grid calls back for its
 * first load, for each page and for each filter, and all three requests go through one handler.
 * That handler fetches the page of entries and the account statement for the totals. On its first
 * run it also sets up the green-plus, red-minus and transfer buttons for this kind of account.
 * Those buttons open payment, receipt, expense, bank or transfer dialogs, save through
 * CClientContext.Current.LinkedPOS, and then refresh the current page. AccountCode should hold its
 * final value before the first fetch, because the toolbar is set up only once and setting
 * AccountPK asks the grid to refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class AccountLedgerControl : UserControl
    {
        /// <summary>
        /// Becomes true on the first data fetch, so the account-specific toolbar setup runs once
        /// per control instance. Later page loads, filters and refreshes skip that setup even if
        /// AccountCode has changed since.
        /// </summary>
        private bool m_IsTitleSet;

        /// <summary>
        /// The grid's own toolbar items named btnNew and btnRemove, found by name in the
        /// constructor and restyled there. They become visible only in the per-account branches of
        /// the fetch handler.
        /// </summary>
        private ToolStripItem btnGreenPlusButton;
        private ToolStripItem btnRedMinusButton;
        /// <summary>
        /// A button built in the constructor rather than taken from the grid. It is added to the
        /// toolbar only for the cash account and for codes with the bank prefix.
        /// </summary>
        private ToolStripItem btnTransferButton;

        /// <summary>
        /// Running totals behind the three summary labels. Only the private setters below change
        /// them, and each setter also updates its label.
        /// </summary>
        private decimal m_Debits;
        private decimal m_Credits;
        private decimal m_Balance;

        /// <summary>
        /// The last statement returned by GetAccountStatement. It stays null until a fetched page
        /// has at least one row.
        /// </summary>
        private VMAccountStatement m_AccountStatement;

        /// <summary>
        /// The supplier lookup's filters and selected filter are static, so every instance of this
        /// control shares them. A filter chosen in one ledger comes back preselected the next time
        /// any ledger opens the lookup.
        /// </summary>
        private static List<CFilter> m_SuppliersFilters;
        private static CSelectedFilter m_SuppliersSelectedFilter;

        /// <summary>
        /// Key of the ledger's account. It is passed as the only key to the entry list, the
        /// statement, the report and several dialogs.
        /// </summary>
        private string m_AccountPK = "";
        public string AccountPK
        {
            get { return m_AccountPK; }
            set
            {
                // Stores the key before refreshing, so the page fetch triggered here already reads
                // the new key.
                m_AccountPK = value;
                if (GridAccountLedger != null)
                {
                    // Asks the grid to reload its current page for the new account. After the
                    // constructor has run, the grid field always exists, so every assignment
                    // triggers this refresh.
                    GridAccountLedger.RefreshCurrentPage();
                }
            }
        }

        private string m_AccountCode = "";
        /// <summary>
        /// Code of the account, compared exactly or by prefix to pick the toolbar setup and the
        /// action behind every button. An empty code matches none of the branches, so no extra
        /// button is shown.
        /// </summary>
        public string AccountCode
        {
            get { return m_AccountCode; }
            set { m_AccountCode = value; }
        }

        private string m_AccountNumber = "";
        /// <summary>
        /// Copied into payment and advance records as the counterparty account number when the
        /// ledger's own account is used.
        /// </summary>
        public string AccountNumber
        {
            get { return m_AccountNumber; }
            set { m_AccountNumber = value; }
        }

        private string m_AccountName = "";
        public string AccountName
        {
            get { return m_AccountName; }
            set
            {
                // Also used as the counterparty name in supplier and advance payments, and as the
                // title of the printed statement.
                m_AccountName = value;
                if (GridAccountLedger != null)
                {
                    // Keeps the grid heading in step when the name changes after load. The Load
                    // handler sets the same heading once more.
                    GridAccountLedger._HeadingText = value;
                }
            }
        }

        /// <summary>
        /// Total debits from the last account statement, not the sum of the rows shown on the
        /// current page.
        /// </summary>
        public decimal Debits
        {
            get { return m_Debits; }
            private set
            {
                m_Debits = value;
                // When the setter runs on a thread other than the one that owns the control,
                // Invoke runs the label update on the UI thread and blocks until it finishes. The
                // backing field is already set at that point.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            // Any exception from formatting or from the label is caught and
                            // ignored, so the total keeps its new value even when the label does
                            // not change.
                            lblDebitValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        catch { }
                    }));
                }
                else
                {
                    // Already on the UI thread, so the label is written directly. An exception
                    // here is not caught, unlike on the marshalled path.
                    lblDebitValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }

        public decimal Credits
        {
            get { return m_Credits; }
            private set
            {
                // Same pattern as Debits: store first, then update the label on the UI thread,
                // directly or through Invoke.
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

        public decimal Balance
        {
            get { return m_Balance; }
            private set
            {
                // Set by the fetch handler to Debits minus Credits, so it is negative when credits
                // are larger. The supplier branches use that sign to prefill the amount due.
                m_Balance = value;

                // Unlike the other two setters, this one marshals through CUtility.InvokeUIMethod,
                // passing the form that contains the control.
                CUtility.InvokeUIMethod(FindForm(), delegate ()
                {
                    try
                    {
                        // Rewrites the localized caption each time, which replaces the designer's
                        // fixed BALANCE text.
                        lblBalanceTitle.Text = CLocale.GetTextByName("BALANCE", "Balance");

                        // Only the size of the balance is shown. For example, debits of 300 and
                        // credits of 450 give a balance of -150, and the label shows 150,
                        // formatted with CLocale.DigitsAfterDecimalInAmount decimal places.
                        lblBalanceValue.Text = CFormatHelper.FormatNumber(Math.Abs(value), CLocale.DigitsAfterDecimalInAmount);
                    }
                    catch { }
                });
            }
        }

        /// <summary>
        /// Read-only access to the last fetched statement. It is null until a page with rows has
        /// been loaded.
        /// </summary>
        public VMAccountStatement AccountStatement
        {
            get { return m_AccountStatement; }
        }

        public AccountLedgerControl()
        {
            // Must run first, because the loop below reads the grid's MainToolbar, which is
            // created here.
            InitializeComponent();

            foreach (ToolStripItem item in GridAccountLedger.MainToolbar.Items)
            {
                // Case-insensitive match on the item name. The new button is widened to 150
                // pixels, shows image and text, and is wired to the green-plus handler.
                if (string.Compare(item.Name, "btnNew", true) == 0)
                {
                    btnGreenPlusButton = item;
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    item.TextImageRelation = TextImageRelation.ImageBeforeText;
                    item.Size = new Size(150, item.Size.Height);
                    item.Click += GridCustomerLedger__GreenPlusButtonClicked;
                }
                else if (string.Compare(item.Name, "btnRemove", true) == 0)
                {
                    // The remove button gets the same styling and is wired to the red-minus
                    // handler.
                    btnRedMinusButton = item;
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    item.TextImageRelation = TextImageRelation.ImageBeforeText;
                    item.Size = new Size(150, item.Size.Height);
                    item.Click += GridAccountLedger__RedMinusButtonClicked;
                }
                // This runs on every pass of the loop, so each item causes a new transfer button
                // to be built. The field keeps the one from the last pass, sized to that item's
                // height, and this is the button the fetch handler may later insert.
                btnTransferButton = new ToolStripButton();
                btnTransferButton.AutoSize = false;
                btnTransferButton.Size = new Size(150, item.Size.Height);
                btnTransferButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnTransferButton.TextImageRelation = TextImageRelation.ImageBeforeText;
                // Uses an image from the project resources at its original size, with default
                // captions that the fetch handler may replace.
                btnTransferButton.Image = Properties.Resources.tfr_bet_accts_24x24;
                btnTransferButton.ImageScaling = ToolStripItemImageScaling.None;
                btnTransferButton.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
                btnTransferButton.ToolTipText = CLocale.GetTextByName("TRANSFER", "Transfer");
                btnTransferButton.Click += btnTransferButton_Clicked;
            }
        }

        private void AccountLedgerControl_Load(object sender, EventArgs e)
        {
            // In the designer the account fields are empty and no data context is used, so nothing
            // is changed.
            if (DesignMode)
            {
                return;
            }

            // Uses the control's Text and the grid heading to show the account name, so the
            // designer heading is replaced once the control loads.
            Text = m_AccountName;
            GridAccountLedger._HeadingText = m_AccountName;
        }

        private void GridAccountLedger__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load is treated as a request for page 1 with no filters.
            GridAccountLedger__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridAccountLedger__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Paging reuses the filter handler with a null filter list. Paging therefore drops any
            // filters, unless the grid supplies them some other way.
            GridAccountLedger__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Shared by load, paging and filtering. totalPages and dataSource are ref parameters that
        /// the grid reads back after the call.
        /// </summary>
        private void GridAccountLedger__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // When the check does not return OK, the localized ERR_7001 message is shown. The
            // handler then returns without touching totalPages or dataSource, so the grid keeps
            // the values it passed in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                return;
            }

            List<VMLedgerGeneral> list = new List<VMLedgerGeneral>();
            // Fetches one page for this account only, limited to the current user's offices, with
            // the grid's page size. totalPages is filled by the same call. A null filter list is
            // passed through as null; otherwise it is converted with Transform.
            CClientContext.Current.LinkedPOS.GetLedgerGeneralEntriesList(new string[] { m_AccountPK }, CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref list, filtersList == null ? null : filtersList.Transform(), neededPageNumber, GridAccountLedger._RecordsPerPage, ref totalPages);
            // Converts the typed list into the DataTable the grid binds to. The second argument is
            // passed as true.
            dataSource = CTypeHelper.ToDataTable(list, true);
            // The totals are refreshed only when the page has rows. An empty result, including an
            // empty filter result, leaves the previous debit, credit and balance shown.
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                // The statement is asked for by account key alone, without page or filters. The
                // totals therefore describe the whole account and not just the rows on screen.
                CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { m_AccountPK }, ref m_AccountStatement);
                Debits = m_AccountStatement.Debits;
                Credits = m_AccountStatement.Credits;
                // Uses the fields that were just set. For example, debits of 1200 and credits of
                // 450 give a balance of 750.
                Balance = m_Debits - m_Credits;
            }

            if (!m_IsTitleSet)
            {
                // Set before the UI work is queued, so a second fetch arriving during that work
                // does not run the setup again.
                m_IsTitleSet = true;

                // A case-sensitive exact match against the cash account's code. Cash gets deposit,
                // withdraw and transfer buttons, each 125 pixels wide.
                if (string.Compare(AccountCode, POSConstants.ACCOUNT_Cash.AccountCode) == 0)
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate ()
                    {
                        btnGreenPlusButton.Visible = true;
                        btnGreenPlusButton.Size = new Size(125, btnGreenPlusButton.Size.Height);
                        btnGreenPlusButton.Text = btnGreenPlusButton.ToolTipText = CLocale.GetTextByName("DEPOSIT_CASH", "Deposit Cash");

                        btnRedMinusButton.Visible = true;
                        // The height is taken from the green-plus button, so both buttons share
                        // one height.
                        btnRedMinusButton.Size = new Size(125, btnGreenPlusButton.Size.Height);
                        btnRedMinusButton.Text = btnRedMinusButton.ToolTipText = CLocale.GetTextByName("WITHDRAW_CASH", "Withdraw Cash");

                        btnTransferButton.Text = CLocale.GetTextByName("TRANSFER_CASH", "Transfer Cash");
                        btnTransferButton.ToolTipText = CLocale.GetTextByName("TRANSFER_CASH", "Transfer Cash");

                        // The transfer button is inserted at index 6 of the toolbar's items, and
                        // only in this branch and the bank branch.
                        GridAccountLedger.MainToolbar.Items.Insert(6, btnTransferButton);
                    });
                }
                else if (AccountCode.StartsWith("2000.1000.1000.1000."))
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate ()
                    {
                        btnGreenPlusButton.Visible = true;
                        btnGreenPlusButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnGreenPlusButton.Text = btnGreenPlusButton.ToolTipText = CLocale.GetTextByName("RECEIVE_FROM_SUPPLIER", "Receive from Supplier");

                        btnRedMinusButton.Visible = true;
                        btnRedMinusButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnRedMinusButton.Text = btnRedMinusButton.ToolTipText = CLocale.GetTextByName("PAY_TO_SUPPLIER", "Pay to Supplier");
                    });
                }
                else if (AccountCode.StartsWith("5000.1000.1000.") || AccountCode.StartsWith("5000.1000.2000.") || string.Compare(AccountCode, "5000.2000.1000") == 0
                        || string.Compare(AccountCode, "5000.2000.2000") == 0 || string.Compare(AccountCode, "5000.2000.3000") == 0 || string.Compare(AccountCode, "5000.2000.4000") == 0
                        || string.Compare(AccountCode, "5000.2000.5000") == 0 || string.Compare(AccountCode, "5000.2000.6000") == 0 || string.Compare(AccountCode, "5000.3000.0000.0000") == 0)
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate ()
                    {
                        btnGreenPlusButton.Visible = true;
                        btnGreenPlusButton.Size = new Size(125, btnGreenPlusButton.Size.Height);
                        btnGreenPlusButton.Text = btnGreenPlusButton.ToolTipText = CLocale.GetTextByName("ADD_EXPENSE", "Add Expense");
                    });
                }
                else if (AccountCode.StartsWith("1000.1000.1000.3000."))
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate ()
                    {
                        btnGreenPlusButton.Visible = true;
                        btnGreenPlusButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnGreenPlusButton.Text = btnGreenPlusButton.ToolTipText = CLocale.GetTextByName("DEPOSIT_INTO_BANK", "Deposit into Bank");

                        btnRedMinusButton.Visible = true;
                        btnRedMinusButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnRedMinusButton.Text = btnRedMinusButton.ToolTipText = CLocale.GetTextByName("WITHDRAW_FROM_BANK", "Withdraw from Bank");

                        btnTransferButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnTransferButton.Text = CLocale.GetTextByName("TRANSFER_FROM_BANK", "Transfer from Bank");
                        btnTransferButton.ToolTipText = CLocale.GetTextByName("TRANSFER_FROM_BANK", "Transfer from Bank");

                        GridAccountLedger.MainToolbar.Items.Insert(6, btnTransferButton);
                    });
                }
                else if (AccountCode.StartsWith("1000.1000.4000.1000"))
                {
                    CUtility.InvokeUIMethod(FindForm(), delegate ()
                    {
                        btnGreenPlusButton.Visible = true;
                        btnGreenPlusButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnGreenPlusButton.Text = btnGreenPlusButton.ToolTipText = CLocale.GetTextByName("OFFSET_ADVANCE", "Offset Advance");

                        btnRedMinusButton.Visible = true;
                        btnRedMinusButton.Size = new Size(175, btnGreenPlusButton.Size.Height);
                        btnRedMinusButton.Text = btnRedMinusButton.ToolTipText = CLocale.GetTextByName("PAY_ADVANCE", "Pay Advance");
                    });
                }
            }

        }

        /// <summary>
        /// Dispatches on AccountCode in the same order as the toolbar setup. For each kind of
        /// account it checks a specific permission, shows a dialog, saves, and refreshes the
        /// current page. Codes that match no branch do nothing.
        /// </summary>
        private void GridCustomerLedger__GreenPlusButtonClicked(object sender, EventArgs e)
        {
            // Starts at 0 and seeds the amounts in the cash and bank dialogs.
            decimal minus1 = 0.0m;

            if (string.Compare(AccountCode, POSConstants.ACCOUNT_Cash.AccountCode) == 0)
            {
                // The cash deposit needs the check to return OK for the view-accounts permission
                // and the add-transactions permission, which is passed twice.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                // Cash only, with the amount entered by the user and zero not allowed. The
                // counterparty is the owner's capital account, named with the localized Owner
                // text.
                using (PaymentReceiptDialogSmall paymentDialog = new PaymentReceiptDialogSmall())
                {
                    paymentDialog.PaymentReceiptMode = enPaymentReceiptMode.ReceiptReceived;
                    paymentDialog.AllowedPaymentTypes = enAllowedPaymentMode.Cash;
                    paymentDialog.SelectedPaymentMode = enPaymentMode.Cash;
                    paymentDialog.AllowZeroPaidAmount = false;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
                    paymentDialog.PaymentInfo.DueAmount = minus1;
                    paymentDialog.PaymentInfo.SettledAmount = minus1;
                    paymentDialog.PaymentInfo.BalAmount = 0.0m;
                    paymentDialog.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                    // Cancelling the dialog ends the handler with nothing saved and no refresh.
                    if (paymentDialog.ShowDialog(CClientGlobal.MainWindowInstance) != DialogResult.OK)
                    {
                        return;
                    }

                    // Takes the amount the user confirmed. The save call below reads it from
                    // PaymentInfo, not from this variable.
                    minus1 = paymentDialog.PaymentInfo.SettledAmount;

                    // The investment is saved for the current user's offices. A non-OK code goes
                    // to ReturnCodeHandler, and no audit entry is written.
                    enReturnCode ret = CClientContext.Current.LinkedPOS.SaveOwnerInvestment(CClientContext.Current.LinkedPOS.CurrentUser.Offices, paymentDialog.PaymentInfo);
                    if (ret != enReturnCode.OK)
                    {
                        ReturnCodeHandler.Handle(ret);
                        return;
                    }

                    // Written only after a successful save. The description joins the mode, the
                    // amount and the first non-null of name, account number and id. For example, a
                    // cash payment of 500.00 to the Owner record gives Cash = 500.00 (Owner).
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "OWNER_INVESTMENT",
                        Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)paymentDialog.PaymentInfo.PaymentMode).ToString(), paymentDialog.PaymentInfo.SettledAmount, paymentDialog.PaymentInfo.PaidToOrReceiptFromName ?? paymentDialog.PaymentInfo.PaidToOrReceiptFromAccountNumber ?? paymentDialog.PaymentInfo.PaidToOrReceiptFromId)
                    });

                    GridAccountLedger.RefreshCurrentPage();
                }
            }
            else if (AccountCode.StartsWith("5000.1000.1000.") || AccountCode.StartsWith("5000.1000.2000.") || string.Compare(AccountCode, "5000.2000.1000") == 0
                    || string.Compare(AccountCode, "5000.2000.2000") == 0 || string.Compare(AccountCode, "5000.2000.3000") == 0 || string.Compare(AccountCode, "5000.2000.4000") == 0
                    || string.Compare(AccountCode, "5000.2000.5000") == 0 || string.Compare(AccountCode, "5000.2000.6000") == 0 || string.Compare(AccountCode, "5000.3000.0000.0000") == 0)
            {
                // Expense accounts need the add-expenses permission together with view accounts.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_EXPENSES.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                // The dialog gets the ledger's key, and other fees and online payments are added
                // to its allowed payment types. No save call is made here; the grid is refreshed
                // only when the dialog returns OK.
                using (PayementOfExpenseDialog newDialog = new PayementOfExpenseDialog() { AccountPK = AccountPK })
                {
                    newDialog.AllowedPaymentTypes |= enAllowedPaymentMode.OtherFee | enAllowedPaymentMode.OnlinePayment;
                    if (newDialog.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                    {
                        GridAccountLedger.RefreshCurrentPage();
                    }
                }
            }
            else if (AccountCode.StartsWith("2000.1000.1000.1000."))
            {
                // The branch whose buttons read Receive from Supplier needs the
                // receive-from-supplier permission.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_RECIEVE_PAYMENT_FROM_SUPPPLIER.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                using (PaymentReceiptDialog paymentDialog = new PaymentReceiptDialog())
                {
                    paymentDialog.PaymentReceiptMode = enPaymentReceiptMode.ReceiptReceived;
                    paymentDialog.AllowedPaymentTypes |= enAllowedPaymentMode.OtherFee;
                    paymentDialog.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = AccountPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromAccountNumber = AccountNumber;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = AccountName;
                    // Prefills the amount due only when the balance is negative. For example, a
                    // balance of -150 gives 150 due, while a balance of 40 gives 0.
                    paymentDialog.PaymentInfo.DueAmount = m_Balance < 0 ? -1.0m * m_Balance : 0;
                    // The user may change both the amount and the payment mode. The remaining
                    // fields stamp the office, sale desk, user, day session and current time.
                    paymentDialog.AllowChangingPaidAmount = true;
                    paymentDialog.AllowChangingPaymentMode = true;
                    paymentDialog.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    paymentDialog.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    paymentDialog.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    paymentDialog.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                    paymentDialog.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    paymentDialog.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

                    if (paymentDialog.ShowDialog(CClientGlobal.MainWindowInstance) != DialogResult.OK)
                    {
                        return;
                    }

                    // Saved as a receipt. On success a receipt voucher is printed before the
                    // refresh, and the early return skips the error handling below.
                    var ret = CClientContext.Current.LinkedPOS.SaveSupplierLedgerEntry(paymentDialog.PaymentInfo, enPaymentReceiptMode.ReceiptReceived);
                    if (ret == enReturnCode.OK)
                    {
                        // Print Receipt
                        CReportManagerEx.PrintPaymentReceivedVoucher(paymentDialog.PaymentInfo, CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"), enPaymentReceiptMode.ReceiptReceived, FindForm());
                        GridAccountLedger.RefreshCurrentPage();
                        return;
                    }

                    // When the mapped text is the generic Unknown error occurred. (compared
                    // ignoring case), only the code's name is localized. Otherwise the mapped text
                    // is used as the fallback for the localized message.
                    string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                    if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), errorMsg));
                    }
                }
            }
            else if (AccountCode.StartsWith("1000.1000.1000.3000."))
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                // The dialog gets the ledger's key. Its selected bank account, amount and comments
                // build the record saved below.
                using (var depositForm = new BankAccountDepositWithdrawalDialog() { AccountPK = this.AccountPK })
                {
                    if (depositForm.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                    {
                        // Save the data...
                        var viewModel = new VMPaymentInfo
                        {
                            PaymentMode = (int)enPaymentMode.Cash,
                            PaidToOrReceiptFromId = AccountPK,
                            PaidToOrReceiptFromAccountNumber = depositForm.SelectedBankAccount.AccountNumber,
                            PaidToOrReceiptFromName = depositForm.SelectedBankAccount.AccountTitle,
                            DueAmount = depositForm.Amount,
                            SettledAmount = depositForm.Amount,
                            ReceivedAmount = depositForm.Amount,
                            BalAmount = minus1,
                            Comments = depositForm.Comments,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = -1,
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                            CreatedDate = CDT.GetCurrentDateTime()
                        };

                        // On failure ReturnCodeHandler reports the code, and the grid is not
                        // refreshed.
                        var ret = CClientContext.Current.LinkedPOS.SaveDepositIntoBank(viewModel);
                        if (ret != enReturnCode.OK)
                        {
                            ReturnCodeHandler.Handle(ret);
                            return;
                        }
                        GridAccountLedger.RefreshCurrentPage();
                    }
                }
            }
            else if (AccountCode.StartsWith("1000.1000.4000.1000"))
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                // Filled either from this ledger's own account or from a supplier lookup. It stays
                // null if the lookup is cancelled.
                VMAccounts advanceAccount = null;

                // With the trailing dot, the code names a specific account, so the ledger's own
                // details are used.
                if (AccountCode.StartsWith("1000.1000.4000.1000."))
                {
                    advanceAccount = new VMAccounts
                    {
                        AccountIdPK = AccountPK,
                        AccountCode = AccountCode,
                        AccountNumber = AccountNumber,
                        AccountName = AccountName
                    };
                }
                else
                {
                    // For the bare prefix, the user picks an account. The filters are restored
                    // from the shared static fields and saved back only when the lookup returns
                    // OK.
                    using (AllSupplierLookupDialog lookupForm = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
                    {
                        if (lookupForm.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                        {
                            m_SuppliersFilters = lookupForm._Filters;
                            m_SuppliersSelectedFilter = lookupForm._SelectedFilter;
                            advanceAccount = lookupForm.Account;
                        }
                    }
                }

                // A cancelled lookup ends the handler here, before any payment dialog is shown.
                if (advanceAccount == null)
                {
                    return;
                }

                using (ReceiptOnlyDialog paymentDialog = new ReceiptOnlyDialog())
                {
                    // Adds other fees and online payments to the dialog's allowed types, with zero
                    // not allowed. The amount due starts at 0, since no balance applies to an
                    // advance.
                    paymentDialog.AllowedPaymentTypes = paymentDialog.AllowedPaymentTypes | enAllowedPaymentMode.OtherFee | enAllowedPaymentMode.OnlinePayment;
                    paymentDialog.AllowZeroPaidAmount = false;
                    paymentDialog.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = advanceAccount.AccountIdPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromAccountNumber = advanceAccount.AccountNumber;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = advanceAccount.AccountName;
                    paymentDialog.PaymentInfo.DueAmount = 0m;
                    paymentDialog.AllowChangingPaidAmount = true;
                    paymentDialog.AllowChangingPaymentMode = true;
                    paymentDialog.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    paymentDialog.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    paymentDialog.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    paymentDialog.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                    paymentDialog.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    paymentDialog.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

                    if (paymentDialog.ShowDialog(CClientGlobal.MainWindowInstance) != DialogResult.OK)
                    {
                        return;
                    }

                    // Saved as a receipt through the offset-advance call. Failure messages use the
                    // same generic-text rule as the supplier receipt, and no voucher is printed.
                    var ret = CClientContext.Current.LinkedPOS.SaveOffsetAdvanceToSupplierLedgerEntry(paymentDialog.PaymentInfo, enPaymentReceiptMode.ReceiptReceived);
                    if (ret == enReturnCode.OK)
                    {
                        GridAccountLedger.RefreshCurrentPage();
                        return;
                    }

                    string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                    if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), errorMsg));
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the green-plus handler for paying out. Its order is cash, then bank, then
        /// supplier, then advance, and expense accounts have no red-minus action.
        /// </summary>
        private void GridAccountLedger__RedMinusButtonClicked(object sender, EventArgs e)
        {
            decimal minus1 = 0.0m;

            // Owner withdrawal from cash. It is set up like the investment but in PaymentPaid
            // mode, and its dialog is owned by the containing form.
            if (string.Compare(AccountCode, POSConstants.ACCOUNT_Cash.AccountCode) == 0)
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                using (PaymentReceiptDialogSmall paymentDialog = new PaymentReceiptDialogSmall())
                {
                    paymentDialog.PaymentReceiptMode = enPaymentReceiptMode.PaymentPaid;
                    paymentDialog.AllowedPaymentTypes = enAllowedPaymentMode.Cash;
                    paymentDialog.SelectedPaymentMode = enPaymentMode.Cash;
                    paymentDialog.AllowZeroPaidAmount = false;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
                    paymentDialog.PaymentInfo.DueAmount = minus1;
                    paymentDialog.PaymentInfo.SettledAmount = minus1;
                    paymentDialog.PaymentInfo.BalAmount = 0.0m;
                    paymentDialog.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

                    if (paymentDialog.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        return;
                    }

                    minus1 = paymentDialog.PaymentInfo.SettledAmount;

                    // A failed save is reported by ReturnCodeHandler, and no audit entry is
                    // written.
                    var ret = CClientContext.Current.LinkedPOS.SaveOwnerWithdrawal(CClientContext.Current.LinkedPOS.CurrentUser.Offices, paymentDialog.PaymentInfo);
                    if (ret != enReturnCode.OK)
                    {
                        ReturnCodeHandler.Handle(ret);
                        return;
                    }

                    // The audit entry is recorded under OWNER_WITHDRAWAL and uses the same
                    // description format as the investment entry.
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "OWNER_WITHDRAWAL",
                        Description = string.Format("{0} = {1} ({2})", ((enPaymentMode)paymentDialog.PaymentInfo.PaymentMode).ToString(), paymentDialog.PaymentInfo.SettledAmount, paymentDialog.PaymentInfo.PaidToOrReceiptFromName ?? paymentDialog.PaymentInfo.PaidToOrReceiptFromAccountNumber ?? paymentDialog.PaymentInfo.PaidToOrReceiptFromId)
                    });

                    GridAccountLedger.RefreshCurrentPage();
                }
            }
            else if (AccountCode.StartsWith("1000.1000.1000.3000."))
            {
                // Here the dialog is created, with the title Deposit Amount, before the permission
                // check. A denied check still leaves through the using block, which disposes the
                // dialog.
                using (var withdrawForm = new BankAccountDepositWithdrawalDialog() { AccountPK = this.AccountPK, Title = CLocale.GetTextByName("DEPOSIT_AMOUNT", "Deposit Amount") })
                {
                    if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                        return;
                    }

                    if (withdrawForm.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                    {
                        // Save the data...
                        VMPaymentInfo viewModel = new VMPaymentInfo
                        {
                            PaymentMode = (int)enPaymentMode.Cash,
                            PaidToOrReceiptFromId = AccountPK,
                            PaidToOrReceiptFromAccountNumber = withdrawForm.SelectedBankAccount.AccountNumber,
                            PaidToOrReceiptFromName = withdrawForm.SelectedBankAccount.AccountTitle,
                            DueAmount = withdrawForm.Amount,
                            SettledAmount = withdrawForm.Amount,
                            ReceivedAmount = withdrawForm.Amount,
                            BalAmount = minus1,
                            Comments = withdrawForm.Comments,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = -1,
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                            CreatedDate = CDT.GetCurrentDateTime()
                        };

                        // On success a payment voucher is printed from the saved record, then the
                        // grid refreshes. Failures fall through to the mapped-message handling.
                        var ret = CClientContext.Current.LinkedPOS.SaveWithdrawalFromBank(viewModel);
                        if (ret == enReturnCode.OK)
                        {
                            // Print Payment voucher.
                            CReportManagerEx.PrintPaymentReceivedVoucher(viewModel, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"), enPaymentReceiptMode.PaymentPaid, FindForm());
                            GridAccountLedger.RefreshCurrentPage();
                            return;
                        }

                        string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), errorMsg));
                        }
                    }
                }
            }
            else if (AccountCode.StartsWith("2000.1000.1000.1000"))
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MAKE_PAYMENT_TO_SUPPPLIER.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                VMAccounts supplier = null;

                // A specific supplier account: the payment goes to this ledger's own account.
                if (AccountCode.StartsWith("2000.1000.1000.1000."))
                {
                    supplier = new VMAccounts
                    {
                        AccountIdPK = AccountPK,
                        AccountCode = AccountCode,
                        AccountNumber = AccountNumber,
                        AccountName = AccountName
                    };
                }
                else
                {
                    // Same lookup flow as the advance branch, sharing the static filter state.
                    using (AllSupplierLookupDialog lookupForm = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
                    {
                        if (lookupForm.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                        {
                            m_SuppliersFilters = lookupForm._Filters;
                            m_SuppliersSelectedFilter = lookupForm._SelectedFilter;
                            supplier = lookupForm.Account;
                        }
                    }
                }

                if (supplier == null)
                {
                    return;
                }

                using (PaymentOnlyDialog paymentDialog = new PaymentOnlyDialog())
                {
                    paymentDialog.AllowedPaymentTypes |= enAllowedPaymentMode.OtherFee | enAllowedPaymentMode.OnlinePayment;
                    paymentDialog.AllowZeroPaidAmount = false;
                    paymentDialog.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = supplier.AccountIdPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromAccountNumber = supplier.AccountNumber;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = supplier.AccountName;
                    // Prefilled from the negative part of the balance, as in the receipt branch.
                    paymentDialog.PaymentInfo.DueAmount = m_Balance < 0 ? -1.0m * m_Balance : 0;
                    paymentDialog.AllowChangingPaidAmount = true;
                    paymentDialog.AllowChangingPaymentMode = true;
                    paymentDialog.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    paymentDialog.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    paymentDialog.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    paymentDialog.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                    paymentDialog.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    paymentDialog.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

                    if (paymentDialog.ShowDialog(CClientGlobal.MainWindowInstance) != DialogResult.OK)
                    {
                        return;
                    }

                    // Saved as a payment. On success a payment voucher is printed before the
                    // refresh.
                    var ret = CClientContext.Current.LinkedPOS.SaveSupplierLedgerEntry(paymentDialog.PaymentInfo, enPaymentReceiptMode.PaymentPaid);
                    if (ret == enReturnCode.OK)
                    {
                        // Print Payment voucher.
                        CReportManagerEx.PrintPaymentReceivedVoucher(paymentDialog.PaymentInfo, CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"), enPaymentReceiptMode.PaymentPaid, FindForm());
                        GridAccountLedger.RefreshCurrentPage();
                        return;
                    }

                    string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                    if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), errorMsg));
                    }
                }
            }
            else if (AccountCode.StartsWith("1000.1000.4000.1000"))
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                    return;
                }

                // Chosen the same way as in the green-plus advance branch: the ledger's own
                // account for a dotted code, otherwise the supplier lookup.
                VMAccounts advanceAccount = null;

                if (AccountCode.StartsWith("1000.1000.4000.1000."))
                {
                    advanceAccount = new VMAccounts
                    {
                        AccountIdPK = AccountPK,
                        AccountCode = AccountCode,
                        AccountNumber = AccountNumber,
                        AccountName = AccountName
                    };
                }
                else
                {
                    using (AllSupplierLookupDialog lookupForm = new AllSupplierLookupDialog() { _Filters = m_SuppliersFilters, _SelectedFilter = m_SuppliersSelectedFilter })
                    {
                        if (lookupForm.ShowDialog(CClientGlobal.MainWindowInstance) == DialogResult.OK)
                        {
                            m_SuppliersFilters = lookupForm._Filters;
                            m_SuppliersSelectedFilter = lookupForm._SelectedFilter;
                            advanceAccount = lookupForm.Account;
                        }
                    }
                }

                if (advanceAccount == null)
                {
                    return;
                }

                using (PaymentOnlyDialog paymentDialog = new PaymentOnlyDialog())
                {
                    paymentDialog.AllowedPaymentTypes = paymentDialog.AllowedPaymentTypes | enAllowedPaymentMode.OtherFee | enAllowedPaymentMode.OnlinePayment;
                    paymentDialog.AllowZeroPaidAmount = false;
                    paymentDialog.PaymentInfo.PaymentMode = (int)enPaymentMode.Cash;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromId = advanceAccount.AccountIdPK;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromAccountNumber = advanceAccount.AccountNumber;
                    paymentDialog.PaymentInfo.PaidToOrReceiptFromName = advanceAccount.AccountName;
                    paymentDialog.PaymentInfo.DueAmount = 0m;
                    paymentDialog.AllowChangingPaidAmount = true;
                    paymentDialog.AllowChangingPaymentMode = true;
                    paymentDialog.PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    paymentDialog.PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    paymentDialog.PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    paymentDialog.PaymentInfo.UserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                    paymentDialog.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    paymentDialog.PaymentInfo.CreatedDate = CDT.GetCurrentDateTime();

                    if (paymentDialog.ShowDialog(CClientGlobal.MainWindowInstance) != DialogResult.OK)
                    {
                        return;
                    }

                    // Saved as a payment to the supplier through the advance call. No voucher is
                    // printed.
                    var ret = CClientContext.Current.LinkedPOS.SaveAdvanceToSupplierLedgerEntry(paymentDialog.PaymentInfo, enPaymentReceiptMode.PaymentPaid);
                    if (ret == enReturnCode.OK)
                    {
                        GridAccountLedger.RefreshCurrentPage();
                        return;
                    }

                    string errorMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                    if (string.Compare(errorMsg, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), errorMsg));
                    }
                }
            }
        }

        /// <summary>
        /// Called by the grid for an edit request. _ShouldRefreshGrid tells the grid whether to
        /// reload afterwards.
        /// </summary>
        private void GridAccountLedger__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first, so every early return leaves the grid unrefreshed.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                return;
            }

            // Rows that fail IsValid are ignored, with no message.
            if (!_RowData.IsValid())
            {
                return;
            }

            // Copies the row's columns onto a new VMLedgerGeneral, which is only used here to read
            // LedgerIdPK.
            var ledgerEntry = CValueIjector.InjectFrom<VMLedgerGeneral>(new VMLedgerGeneral(), _RowData);

            using (AccountLedgerEntryDetails detailsViewer = new AccountLedgerEntryDetails() { LedgerEntryId = ledgerEntry.LedgerIdPK })
            {
                // The grid reloads only when the details dialog closes with OK.
                _ShouldRefreshGrid = detailsViewer.ShowDialog(FindForm()) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Only checks the view permission and shows the error when it is denied. Nothing else
        /// happens for a view request.
        /// </summary>
        private void GridAccountLedger__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                return;
            }
        }

        private void GridAccountLedger__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Asks the grid to perform its edit-button click, so a double-click reaches the edit
            // handler above.
            GridAccountLedger.PerformEditButtonClick();
        }

        /// <summary>
        /// Handles the button inserted at toolbar setup. A click does something only for the cash
        /// account and for codes with the bank prefix.
        /// </summary>
        private void btnTransferButton_Clicked(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_TRANSACTIONS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                return;
            }

            if (string.Compare(AccountCode, POSConstants.ACCOUNT_Cash.AccountCode) == 0)
            {
                // Cash Transfer to Account
                using (TransferBetweenAccountsDialog transferDialog = new TransferBetweenAccountsDialog())
                {
                    // Cash mode, with the cash account as the source. The save and refresh happen
                    // only when the dialog returns OK.
                    transferDialog.PaymentMode = enPaymentMode.Cash;
                    transferDialog.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Cash.AccountIdPK;
                    transferDialog.PaymentInfo.PaidToOrReceiptFromName = POSConstants.ACCOUNT_Cash.AccountName;
                    if (transferDialog.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        // A non-OK result shows no message and does not refresh the grid.
                        if (CClientContext.Current.LinkedPOS.SaveUpdateCashTrasferToAccount(transferDialog.PaymentInfo) == enReturnCode.OK)
                        {
                            // Refresh the grid...
                            RefreshListControl();
                        }
                    }
                }
            }
            else if (AccountCode.StartsWith("1000.1000.1000.3000."))
            {
                // Transfer to another Bank Account
                using (TransferBetweenAccountsDialog transferDialog = new TransferBetweenAccountsDialog())
                {
                    // Bank mode, with this ledger's account as the source. It uses the same save
                    // call as the cash transfer.
                    transferDialog.PaymentMode = enPaymentMode.Bank;
                    transferDialog.PaymentInfo.PaidToOrReceiptFromId = this.AccountPK;
                    transferDialog.PaymentInfo.PaidToOrReceiptFromName = this.AccountName;
                    if (transferDialog.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        if (CClientContext.Current.LinkedPOS.SaveUpdateCashTrasferToAccount(transferDialog.PaymentInfo) == enReturnCode.OK)
                        {
                            // Refresh the grid...
                            RefreshListControl();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called for the grid's print button. The filters passed in are not used, since the report
        /// covers a date range chosen by the user.
        /// </summary>
        private void GridAccountLedger__OnPrintData(List<CFilter> filtersList)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_7001.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_7001]));
                return;
            }

            // The date dialog, the report call and the printing all run through InvokeUIMethod
            // with the containing form.
            CUtility.InvokeUIMethod(FindForm(), delegate ()
            {
                // These defaults are always replaced by the dialog's values, because a cancelled
                // dialog returns before the report is built.
                DateTime startDate = new DateTime(2000, 1, 1);
                DateTime endDate = DateTime.Today;

                using (DateRangeDialog dateRangeForm = new DateRangeDialog())
                {
                    if (dateRangeForm.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        return;
                    }

                    startDate = dateRangeForm.StartDate;
                    endDate = dateRangeForm.EndDate;
                }

                DataTable list = new DataTable("AccountEntriesList");
                // The report covers this account for the current user's offices between the chosen
                // dates. It prints only when the call returns OK and prints nothing otherwise.
                if (CClientContext.Current.LinkedPOS.AccountStatementReport(CClientContext.Current.LinkedPOS.CurrentUser.Offices, AccountPK, startDate, endDate, ref list) == enReturnCode.OK)
                {
                    CReportManagerEx.PrintAccountStatement(startDate, endDate, AccountName, list, FindForm());
                }
            });
        }

        /// <summary>
        /// Public entry point used after transfers. It marshals the page refresh through
        /// InvokeUIMethod with the containing form, and any exception thrown during the refresh is
        /// caught and ignored.
        /// </summary>
        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(FindForm(), delegate ()
            {
                try
                {
                    if (GridAccountLedger != null)
                    {
                        GridAccountLedger.RefreshCurrentPage();
                    }
                }
                catch
                {
                }
            });
        }
    }
}

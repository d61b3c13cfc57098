/*
 * Lists the ledger entries of four tax-payable accounts in a paged grid, filtered by the account
 * chosen in a tree and by a date range, and shows the totals collected and withdrawn below the
 * grid. Load builds the tree and fills m_AccountIDFK, and each node click refreshes the grid. The
 * grid's load, page and filter callbacks all end in the filter handler, which gets a date range,
 * fetches one page of entries and, when rows come back, sets Debits and Credits from the account
 * statement. The withdraw button turns those totals into a prefilled payment. Print reuses the
 * stored dates and the tree selection, so it depends on a date range having been chosen first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class TaxCollectedOnSalariesAndWagesListControl : UserControl
    {
        /// <summary>
        /// Built in code rather than by the designer; its Enabled state changes only when a tree
        /// node is clicked.
        /// </summary>
        private ToolStripButton m_ButtonWithdrawSaleTaxPayable;

        public TaxCollectedOnSalariesAndWagesListControl()
        {
            InitializeComponent();

            this.m_ButtonWithdrawSaleTaxPayable = new ToolStripButton();
            this.m_ButtonWithdrawSaleTaxPayable.AutoSize = false;
            this.m_ButtonWithdrawSaleTaxPayable.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_ButtonWithdrawSaleTaxPayable.ImageScaling = ToolStripItemImageScaling.None;
            this.m_ButtonWithdrawSaleTaxPayable.Image = Properties.Resources.remove_24x24;
            this.m_ButtonWithdrawSaleTaxPayable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ButtonWithdrawSaleTaxPayable.Name = "btnWithdrawSaleTaxPayable";
            this.m_ButtonWithdrawSaleTaxPayable.Size = new System.Drawing.Size(36, 28);
            this.m_ButtonWithdrawSaleTaxPayable.Text = CLocale.GetTextByName("WITHDRAW_SALE_TAX_PAYABLE", "Withdraw Sale Tax");
            // ToolStripItemCollection.Insert needs the grid toolbar to already hold at least four
            // items, or it throws ArgumentOutOfRangeException.
            this.GridTaxCollectedFromCustomersDetails.MainToolbar.Items.Insert(4, this.m_ButtonWithdrawSaleTaxPayable);
            this.m_ButtonWithdrawSaleTaxPayable.Click += GridTaxCollectedFromCustomersDetails__OnButtonPaySaleTaxPayableClicked;
        }
        #region Member Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Debits = decimal.Zero;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Credits = decimal.Zero;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccountStatement m_AccountStatement;
        #endregion

        #region Properties
        public decimal Debits
        {
            get { return m_Debits; }
            // Stores the value and then shows it, formatted with the locale's amount decimals, in
            // the withdrawn label; when called off the UI thread it marshals through Invoke, where
            // any exception is swallowed.
            private set
            {
                this.m_Debits = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            this.lblTotalTaxWithdrawnValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        catch { }
                    }));
                }
                else
                {
                    this.lblTotalTaxWithdrawnValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }

        public decimal Credits
        {
            get { return m_Credits; }
            // Same pattern as Debits, but writes to the collected label.
            private set
            {
                this.m_Credits = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                    try
                    {
                        this.lblTotalTaxCollectedValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                    }
                    catch { }
                    }));
                }
                else
                {
                    this.lblTotalTaxCollectedValue.Text = CFormatHelper.FormatNumber(value, CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }

        /// <summary>
        /// Filled by ref in the filter handler only when a page has rows; until then it keeps
        /// whatever it held before, initially null.
        /// </summary>
        public VMAccountStatement AccountStatement
        {
            get { return m_AccountStatement; }
        }
        #endregion

        private TreeNode m_RootNode;
        /// <summary>
        /// Null until the date dialog is accepted or a CreatedDate filter arrives; used as the
        /// dialog's defaults and by print.
        /// </summary>
        private DateTime? m_FromDate = null;
        private DateTime? m_ToDate = null;
        /// <summary>
        /// Each account id maps to itself and only the keys are read, as the "all accounts" list;
        /// the case-insensitive comparer merges ids that differ only in case.
        /// </summary>
        private Dictionary<string, string> m_AccountIDFK = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Does nothing in the designer. The root and "All" nodes get no Tag, and each of the four
        /// account nodes carries its account id in Tag; a node with no string Tag is later read as
        /// "all accounts".
        /// </summary>
        private void TaxCollectedOnSalesListControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            this.m_RootNode = new TreeNode(POSConstants.ACCOUNT_SUB_HEAD_Taxes_Payable.SubHeadName);
            this.tvTaxPayableAccounts.Nodes.Add(this.m_RootNode);

            TreeNode n;

            n = new TreeNode(CLocale.GetTextByName("ALL", "All"));
            this.m_RootNode.Nodes.Add(n);

            this.m_AccountIDFK[POSConstants.ACCOUNT_Fed_Tax_Payable.AccountIdPK] = POSConstants.ACCOUNT_Fed_Tax_Payable.AccountIdPK;
            n = new TreeNode(POSConstants.ACCOUNT_Fed_Tax_Payable.AccountName);
            n.Tag = POSConstants.ACCOUNT_Fed_Tax_Payable.AccountIdPK;
            this.m_RootNode.Nodes.Add(n);

            this.m_AccountIDFK[POSConstants.ACCOUNT_State_Tax_Payable.AccountIdPK] = POSConstants.ACCOUNT_State_Tax_Payable.AccountIdPK;
            n = new TreeNode(POSConstants.ACCOUNT_State_Tax_Payable.AccountName);
            n.Tag = POSConstants.ACCOUNT_State_Tax_Payable.AccountIdPK;
            this.m_RootNode.Nodes.Add(n);

            this.m_AccountIDFK[POSConstants.ACCOUNT_Local_Body_Tax_Payable.AccountIdPK] = POSConstants.ACCOUNT_Local_Body_Tax_Payable.AccountIdPK;
            n = new TreeNode(POSConstants.ACCOUNT_Local_Body_Tax_Payable.AccountName);
            n.Tag = POSConstants.ACCOUNT_Local_Body_Tax_Payable.AccountIdPK;
            this.m_RootNode.Nodes.Add(n);

            this.m_AccountIDFK[POSConstants.ACCOUNT_Other_Tax_Payable.AccountIdPK] = POSConstants.ACCOUNT_Other_Tax_Payable.AccountIdPK;
            n = new TreeNode(POSConstants.ACCOUNT_Other_Tax_Payable.AccountName);
            n.Tag = POSConstants.ACCOUNT_Other_Tax_Payable.AccountIdPK;
            this.m_RootNode.Nodes.Add(n);

            this.m_RootNode.ExpandAll();
        }

        private void tvTaxPayableAccounts_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e?.Node != null)
            {
                // The match is on the node's visible text (case-sensitive), so withdrawal is
                // enabled only for the four account nodes.
                this.m_ButtonWithdrawSaleTaxPayable.Enabled = string.Compare(e.Node.Text, CLocale.GetTextByName("ALL", "All")) != 0
                    && string.Compare(e.Node.Text, POSConstants.ACCOUNT_SUB_HEAD_Taxes_Payable.SubHeadName) != 0;
            }
            // Selects the clicked node explicitly so that the refresh below, which reads
            // SelectedNode, queries this node's accounts.
            this.tvTaxPayableAccounts.SelectedNode = e.Node;
            this.GridTaxCollectedFromCustomersDetails.RefreshCurrentPage();
        }

        #region Grid Events

        /// <summary>
        /// Passes no filters, so the first load always shows the date dialog before anything is
        /// fetched.
        /// </summary>
        private void GridTaxCollectedFromCustomersDetails__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            this.GridTaxCollectedFromCustomersDetails__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        void GridTaxCollectedFromCustomersDetails__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Also passes no filters, so each page request takes the same date-dialog path, with
            // the dialog prefilled from the stored range.
            this.GridTaxCollectedFromCustomersDetails__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Resets the totals first, so a page without rows shows 0 in both labels instead of the
        /// previous totals.
        /// </summary>
        void GridTaxCollectedFromCustomersDetails__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            this.Debits = decimal.Zero;
            this.Credits = decimal.Zero;
            bool cancel = false;
            // Only the first filter is checked: unless it is a CreatedDate filter
            // (case-insensitive), the user is asked for a range and a Between filter is appended,
            // even if a CreatedDate filter sits later in the list.
            if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0)
            {
                // Runs the dialog through the form's UI method helper; cancel is set inside the
                // lambda and read after it returns.
                CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                {
                    using (DateRangeDialog rangeDlg = new DateRangeDialog())
                    {
                        if (this.m_FromDate.HasValue) rangeDlg.StartDate = this.m_FromDate.Value;
                        if (this.m_ToDate.HasValue) rangeDlg.EndDate = this.m_ToDate.Value;
                        if (rangeDlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                        {
                            cancel = true;
                            return;
                        }
                        this.m_FromDate = rangeDlg.StartDate;
                        this.m_ToDate = rangeDlg.EndDate;
                    }
                }));

                if (filtersList == null)
                {
                    filtersList = new List<CFilter>();
                }
                // A Between filter with two values, start then end, matching the order the else
                // branch reads them back in.
                var f = new CFilter()
                {
                    CLRDataType = typeof(DateTime).ToString(),
                    ColumnName = "CreatedDate",
                    ContentType = enGridColumnContentType.DateTime,
                    Operator = "Between",
                };
                f.Values.Add(this.m_FromDate);
                f.Values.Add(this.m_ToDate);
                filtersList.Add(f);
            }
            else
            {
                // Expects at least two values in the first filter; a value that does not convert
                // becomes today's date.
                this.m_FromDate = CTypeHelper.ToDateTime(filtersList[0].Values[0], DateTime.Today);
                this.m_ToDate = CTypeHelper.ToDateTime(filtersList[0].Values[1], DateTime.Today);
            }

            // On cancel the query is skipped, and dataSource and totalPages keep the values the
            // grid passed in.
            if (cancel)
            {
                return;
            }
            try
            {
                List<string> accountsList = new List<string>();
                // Reads the tree on the UI thread: an account node's id gives one account, while
                // no selection, the root or "All" gives every key in m_AccountIDFK.
                CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                {
                    if (this.tvTaxPayableAccounts.SelectedNode == null)
                    {
                        accountsList.AddRange(this.m_AccountIDFK.Keys.ToArray());
                    }
                    else
                    {
                        string taxNurationId = this.tvTaxPayableAccounts.SelectedNode.Tag as string;
                        if (!string.IsNullOrWhiteSpace(taxNurationId))
                        {
                            accountsList.Add(taxNurationId);
                        }
                        else
                        {
                            accountsList.AddRange(this.m_AccountIDFK.Keys.ToArray());
                        }
                    }
                }));
                List<VMLedgerGeneral> resultList = new List<VMLedgerGeneral>();
                // Fetches only the requested page, sized by the grid's records per page, and
                // updates totalPages by ref.
                enReturnCode code = CClientContext.Current.LinkedPOS.GetLedgerGeneralEntriesList(accountsList.ToArray(), CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref resultList, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridTaxCollectedFromCustomersDetails._RecordsPerPage, ref totalPages);
                dataSource = CTypeHelper.ToDataTable(resultList, true);
                // The statement is requested only when the page has rows, and it is given only the
                // account ids; its Debits become "withdrawn" and its Credits "collected".
                if (dataSource != null && dataSource.Rows.Count > 0)
                {
                    CClientContext.Current.LinkedPOS.GetAccountStatement(accountsList.ToArray(), ref this.m_AccountStatement);
                    this.Debits = this.m_AccountStatement.Debits;
                    this.Credits = this.m_AccountStatement.Credits;
                }
            }
            finally
            {
                // Frees the splitter's fixed left panel once a query has been attempted; the
                // cancel path returns before the try and does not reach this.
                this.splitterMain.FixedPanel = FixedPanel.None;
            }
        }

        /// <summary>
        /// Prefills a receipt-only cash or card payment with collected minus withdrawn; for
        /// example, 150.00 collected and 40.00 withdrawn gives 110.00 due and settled.
        /// </summary>
        private void GridTaxCollectedFromCustomersDetails__OnButtonPaySaleTaxPayableClicked(object sender, EventArgs e)
        {
            using (var pr = new PaymentReceiptDialog())
            {
                pr.PaymentReceiptMode = enPaymentReceiptMode.JustReceipt;
                pr.AllowedPaymentTypes = enAllowedPaymentMode.Cash | enAllowedPaymentMode.Card;
                pr.PaymentInfo.PaymentMode = 1;
                pr.PaymentInfo.DueAmount = this.Credits - this.Debits;
                pr.PaymentInfo.SettledAmount = this.Credits - this.Debits;
                pr.PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                if (pr.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // Falls back to the federal account when no node is selected or the node has
                    // no non-blank string Tag.
                    string accountID = POSConstants.ACCOUNT_Fed_Tax_Payable.AccountIdPK;
                    if (this.tvTaxPayableAccounts.SelectedNode != null && this.tvTaxPayableAccounts.SelectedNode.Tag is string)
                    {
                        if (!String.IsNullOrWhiteSpace((this.tvTaxPayableAccounts.SelectedNode.Tag as string ?? "").Trim()))
                        {
                            accountID = this.tvTaxPayableAccounts.SelectedNode.Tag as string;
                        }
                    }
                    enReturnCode code = CClientContext.Current.LinkedPOS.SaveSaleTaxPayable(CClientContext.Current.LinkedPOS.CurrentUser.Offices, pr.PaymentInfo, accountID);
                    if (code == enReturnCode.Success)
                    {
                        // Refreshing re-runs the filter handler, which asks for the date range
                        // again and reloads the totals.
                        this.GridTaxCollectedFromCustomersDetails.RefreshCurrentPage();
                    }
                    else
                    {
                        // Shows the name of the returned code.
                        Msg.Err(code.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same account list and date filter as the grid query but never shows a dialog,
        /// so it uses whatever m_FromDate and m_ToDate already hold.
        /// </summary>
        private void GridTaxCollectedFromCustomersDetails__OnPrintData(List<CFilter> filtersList)
        {
            string reportTitle = "";
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                // The title stays empty for no selection or "All" (case-insensitive here); the
                // root node gives the sub-head name.
                if (this.tvTaxPayableAccounts.SelectedNode != null && string.Compare(this.tvTaxPayableAccounts.SelectedNode.Text, CLocale.GetTextByName("ALL", "All"), true) != 0)
                {
                    reportTitle = this.tvTaxPayableAccounts.SelectedNode.Text;
                }
            }));

            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                List<string> accountsList = new List<string>();
                CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                {
                    if (this.tvTaxPayableAccounts.SelectedNode == null)
                    {
                        accountsList.AddRange(this.m_AccountIDFK.Keys.ToArray());
                    }
                    else
                    {
                        string taxNurationId = this.tvTaxPayableAccounts.SelectedNode.Tag as string;
                        if (!string.IsNullOrWhiteSpace(taxNurationId))
                        {
                            accountsList.Add(taxNurationId);
                        }
                        else
                        {
                            accountsList.AddRange(this.m_AccountIDFK.Keys.ToArray());
                        }
                    }
                }));

                // Same first-filter check as the grid query; the appended Between filter takes the
                // stored dates, which are null if no range has been chosen yet.
                if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0)
                {
                    if (filtersList == null)
                    {
                        filtersList = new List<CFilter>();
                    }
                    var f = new CFilter()
                    {
                        CLRDataType = typeof (DateTime).ToString(),
                        ColumnName = "CreatedDate",
                        ContentType = enGridColumnContentType.DateTime,
                        Operator = "Between",
                    };
                    f.Values.Add(this.m_FromDate);
                    f.Values.Add(this.m_ToDate);
                    filtersList.Add(f);
                }

                DataTable table = null;
                // Unlike the grid, this takes the whole filtered range rather than one page, and
                // the report is printed only on a success code.
                var code = CClientContext.Current.LinkedPOS.GetLedgerGeneralReportData(accountsList.ToArray(), CClientContext.Current.LinkedPOS.CurrentUser.Offices, filtersList?.Transform(), ref table);
                if (code == enReturnCode.Success)
                {
                    CReportManagerEx.PrintSalesTaxCollecttedReport(reportTitle, this.m_FromDate, this.m_ToDate, table, this.FindForm());
                }
            }));

        }
        #endregion
    }
}

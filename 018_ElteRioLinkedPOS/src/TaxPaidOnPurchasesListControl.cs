using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sale taxes paid to suppliers on purchases, by tax receivable account. Debits are the tax
    /// paid; credits are the tax adjusted, for example on purchase returns.
    /// </summary>
    [ToolboxItem(false)]
    public partial class TaxPaidOnPurchasesListControl : UserControl
    {
        public TaxPaidOnPurchasesListControl()
        {
            InitializeComponent();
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
        /// <summary>
        /// Debits feed the "tax paid" label. The grid callbacks may run off the UI thread, so the
        /// label is set through Invoke.
        /// </summary>
        public decimal Debits
        {
            get { return m_Debits; }
            private set
            {
                this.m_Debits = value;
                SetLabel(this.lblTotalTaxPaidValue, value);
            }
        }

        /// <summary>
        /// Credits feed the "tax adjusted" label.
        /// </summary>
        public decimal Credits
        {
            get { return m_Credits; }
            private set
            {
                this.m_Credits = value;
                SetLabel(this.lblTotalTaxAdjustedValue, value);
            }
        }

        public VMAccountStatement AccountStatement
        {
            get { return m_AccountStatement; }
        }
        #endregion

        private TreeNode m_RootNode;
        private DateTime? m_FromDate = null;
        private DateTime? m_ToDate = null;
        /// <summary>
        /// The tax receivable accounts; used whole when no single account is chosen.
        /// </summary>
        private List<string> m_AccountIDFK = new List<string>();

        private void SetLabel(Label _Label, decimal _Value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        _Label.Text = CFormatHelper.FormatNumber(_Value, CLocale.DigitsAfterDecimalInAmount);
                    }
                    catch { }
                }));
            }
            else
            {
                _Label.Text = CFormatHelper.FormatNumber(_Value, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        private void TaxPaidOnPurchasesListControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            this.m_RootNode = new TreeNode(POSConstants.ACCOUNT_SUB_HEAD_Taxes_Receivable.SubHeadName);
            this.tvTaxReceivableAccounts.Nodes.Add(this.m_RootNode);

            // The "All" node and the root have no Tag and stand for every account below.
            this.m_RootNode.Nodes.Add(new TreeNode(CLocale.GetTextByName("ALL", "All")));
            foreach (VMAccounts account in new VMAccounts[] { POSConstants.ACCOUNT_Sales_Tax_Receivable, POSConstants.ACCOUNT_Tax_Receivable })
            {
                this.m_AccountIDFK.Add(account.AccountIdPK);
                this.m_RootNode.Nodes.Add(new TreeNode(account.AccountName) { Tag = account.AccountIdPK });
            }
            this.m_RootNode.ExpandAll();
        }

        private void tvTaxReceivableAccounts_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The page loader reads SelectedNode, so it is set before the refresh.
            this.tvTaxReceivableAccounts.SelectedNode = e.Node;
            this.GridTaxPaidToSuppliersDetails.RefreshCurrentPage();
        }

        private string[] GetSelectedAccounts()
        {
            string[] accounts = this.m_AccountIDFK.ToArray();
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                string accountId = this.tvTaxReceivableAccounts.SelectedNode?.Tag as string;
                if (!string.IsNullOrWhiteSpace(accountId))
                {
                    accounts = new string[] { accountId };
                }
            }));
            return accounts;
        }

        /// <summary>
        /// Adds the CreatedDate range filter unless the first filter already is one.
        /// </summary>
        private void AddDateFilter(ref List<CFilter> filtersList)
        {
            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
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

        #region Grid Events

        private void GridTaxPaidToSuppliersDetails__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            this.GridTaxPaidToSuppliersDetails__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        void GridTaxPaidToSuppliersDetails__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            this.GridTaxPaidToSuppliersDetails__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        void GridTaxPaidToSuppliersDetails__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            this.Debits = decimal.Zero;
            this.Credits = decimal.Zero;
            bool cancel = false;
            // Only a CreatedDate filter in first position counts as a date range; otherwise the
            // user is asked for one.
            if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0)
            {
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
                if (cancel)
                {
                    return;
                }
                AddDateFilter(ref filtersList);
            }
            else
            {
                this.m_FromDate = CTypeHelper.ToDateTime(filtersList[0].Values[0], DateTime.Today);
                this.m_ToDate = CTypeHelper.ToDateTime(filtersList[0].Values[1], DateTime.Today);
            }

            try
            {
                string[] accounts = GetSelectedAccounts();
                List<VMLedgerGeneral> resultList = new List<VMLedgerGeneral>();
                CClientContext.Current.LinkedPOS.GetLedgerGeneralEntriesList(accounts, CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref resultList, filtersList.Transform(), neededPageNumber, GridTaxPaidToSuppliersDetails._RecordsPerPage, ref totalPages);
                dataSource = CTypeHelper.ToDataTable(resultList, true);
                if (dataSource != null && dataSource.Rows.Count > 0)
                {
                    CClientContext.Current.LinkedPOS.GetAccountStatement(accounts, ref this.m_AccountStatement);
                    this.Debits = this.m_AccountStatement.Debits;
                    this.Credits = this.m_AccountStatement.Credits;
                }
            }
            finally
            {
                this.splitterMain.FixedPanel = FixedPanel.None;
            }
        }

        private void GridTaxPaidToSuppliersDetails__OnPrintData(List<CFilter> filtersList)
        {
            // The printout uses the range last chosen for the grid; no dialog is shown here.
            if (filtersList == null || filtersList.Count == 0 || string.Compare(filtersList[0].ColumnName, "CreatedDate", true) != 0)
            {
                AddDateFilter(ref filtersList);
            }

            DataTable table = null;
            var code = CClientContext.Current.LinkedPOS.GetLedgerGeneralReportData(GetSelectedAccounts(), CClientContext.Current.LinkedPOS.CurrentUser.Offices, filtersList.Transform(), ref table);
            if (code == enReturnCode.Success)
            {
                CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
                {
                    CReportManagerEx.PrintSalesTaxOnPurchasesReport(this.m_FromDate, this.m_ToDate, table, this.FindForm());
                }));
            }
        }
        #endregion

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    this.GridTaxPaidToSuppliersDetails?.RefreshCurrentPage();
                }
                catch { }
            });
        }
    }
}

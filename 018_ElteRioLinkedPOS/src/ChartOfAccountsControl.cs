using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The chart of accounts as a tree of main heads, sub heads and accounts. Picking an account
    /// shows its ledger, with the entries the account allows, beside the tree.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ChartOfAccountsControl : UserControl
    {
        bool m_IsLoadedFirstTime = false;

        public ChartOfAccountsControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ChartOfAccountsControl_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode()) return;
            LoadChartOfAccountsTreeView();
        }

        /// <summary>
        /// Rebuilds the tree from the heads and the accounts held by the database.
        /// </summary>
        void LoadChartOfAccountsTreeView()
        {
            tvChartOfAccounts.BeginUpdate();
            try
            {
                tvChartOfAccounts.Nodes.Clear();

                List<VMAccountingMainHead> mainHeads = null;
                if (CClientContext.Current.LinkedPOS.GetAccountsMainHeads(ref mainHeads) != enReturnCode.OK || mainHeads == null)
                    return;

                List<VMAccounts> accounts = null;
                DataTable unused = null;
                CClientContext.Current.LinkedPOS.GetHeadOfficeAccountsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref accounts, null, false, ref unused, false);

                foreach (VMAccountingMainHead mainHead in mainHeads)
                {
                    TreeNode mainNode = new TreeNode(mainHead.MainHeadName) { Tag = mainHead };
                    tvChartOfAccounts.Nodes.Add(mainNode);

                    List<VMAccountingSubHead> subHeads = null;
                    CClientContext.Current.LinkedPOS.GetAccountsSubHeads(mainHead.MainHeadIdPK, ref subHeads);
                    if (subHeads == null) continue;

                    foreach (VMAccountingSubHead subHead in subHeads)
                    {
                        TreeNode subNode = new TreeNode(subHead.SubHeadName) { Tag = subHead };
                        mainNode.Nodes.Add(subNode);

                        if (accounts == null) continue;
                        foreach (VMAccounts account in accounts.FindAll(a => a.SubHeadIdFK == subHead.SubHeadIdPK))
                        {
                            subNode.Nodes.Add(new TreeNode(string.IsNullOrWhiteSpace(account.AccountNumber) ? account.AccountName : account.AccountNumber + " - " + account.AccountName) { Tag = account });
                        }
                    }
                    mainNode.Expand();
                }
            }
            finally
            {
                tvChartOfAccounts.EndUpdate();
            }
        }

        private void tvChartOfAccounts_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            VMAccounts account = e.Node?.Tag as VMAccounts;
            // Only an account node has a ledger; heads just open and close.
            if (account == null) return;

            tvChartOfAccounts.SelectedNode = e.Node;
            // The code decides the ledger's buttons and the key reloads it, so the key goes last.
            ctrlAccountLedger.AccountCode = account.AccountCode;
            ctrlAccountLedger.AccountNumber = account.AccountNumber;
            ctrlAccountLedger.AccountName = account.AccountName;
            ctrlAccountLedger.AccountPK = account.AccountIdPK;
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    LoadChartOfAccountsTreeView();
                    if (!string.IsNullOrWhiteSpace(ctrlAccountLedger.AccountPK))
                    {
                        ctrlAccountLedger.RefreshListControl();
                    }
                    if (!m_IsLoadedFirstTime)
                    {
                        m_IsLoadedFirstTime = true;
                        splitterMain.SplitterDistance = 300;
                    }
                }
                catch
                {
                }
            });
        }
    }
}

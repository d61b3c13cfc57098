/*
 * Shows head-office transactions in a paged grid, filtered by a branch picked from a combo box
 * that the constructor adds to the grid's toolbar. Load fills that combo box from the cached
 * offices and selects the first one, which stores the branch and refreshes the grid. The grid's
 * load, page and filter events all go through one handler, which queries the transactions for the
 * stored branch and turns the results into the grid's DataTable. A double-click or the view button
 * opens a details dialog for the row, and the list refreshes when that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class DepositsSentByBranchesListControl : UserControl
    {

        #region Construcors

        public DepositsSentByBranchesListControl()
        {
            CLocale.SetLayout(this);

            InitializeComponent();

            lblBranches = new ToolStripLabel();
            lblBranches.Name = "lblBranches";
            lblBranches.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The colon moves with reading direction, giving "Offices : " for left-to-right and ":
            // Offices" for right-to-left.
            if (!CLocale.RightToLeft)
            {
                lblBranches.Text = String.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            else
            {
                lblBranches.Text = String.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            lblBranches.Size = new System.Drawing.Size(80, 31);
            // Inserting at 4, 5 and then 6 keeps the label, combo box and separator together, in
            // that order, after the toolbar's first four items. The toolbar must already hold at
            // least four items, or Insert throws.
            GridDepositsByBranches.MainToolbar.Items.Insert(4, lblBranches);

            cboBranches = new ToolStripComboBox();
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBranches.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cboBranches.Name = "cboBranches";
            cboBranches.Size = new System.Drawing.Size(200, 31);
            cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before Load adds items, so setting SelectedIndex in Load
            // already raises it.
            cboBranches.SelectedIndexChanged += cboBranches_SelectedIndexChanged;
            GridDepositsByBranches.MainToolbar.Items.Insert(5, cboBranches);

            sepBranches = new ToolStripSeparator();
            GridDepositsByBranches.MainToolbar.Items.Insert(6, sepBranches);
        }

        private void DepositsSentByBranchesListControl_Load(object sender, EventArgs e)
        {
            // In the designer the client context is not queried, so the combo box stays empty.
            if (this.DesignMode) { return; }

            if (CClientContext.Current.LinkedPOS.Cache.OrgOffices.Count > 0)
            {
                foreach (VMCacheIntItem _Office in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Offices with a value of zero or less are skipped and can never be selected.
                    if (_Office.Val > 0)
                    {
                        cboBranches.Items.Add(new CListBoxInt32Item { Text = _Office.Txt, Value = _Office.Val, Tag = _Office });
                    }
                }
                if (cboBranches.Items.Count > 0)
                {
                    // Raises cboBranches_SelectedIndexChanged, which stores the branch and
                    // refreshes the grid. If no office qualifies, m_SelectedBranch stays null.
                    cboBranches.SelectedIndex = 0;
                }
            }
        }

        private void GridDepositsByBranches__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load asks for page 1 with no filters.
            GridDepositsByBranches__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridDepositsByBranches__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridDepositsByBranches__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridDepositsByBranches__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMHeadOfficeTransactions> _Files = new List<VMHeadOfficeTransactions>();
            if (m_SelectedBranch != null)
            {
                // Only the selected branch id is sent. The records per page come from the grid,
                // and the call sets totalPages through the ref parameter.
                CClientContext.Current.LinkedPOS.GetHeadOfficeTransactions(
                    new List<int> { m_SelectedBranch.Value },
                    ref _Files, filtersList != null ? filtersList.Transform() : null,
                    neededPageNumber,
                    GridDepositsByBranches._RecordsPerPage,
                    ref totalPages
                    );
            }
            else
            {
                // With no branch selected, an empty id list is sent instead.
                CClientContext.Current.LinkedPOS.GetHeadOfficeTransactions(
                    new List<int> { },
                    ref _Files, filtersList != null ? filtersList.Transform() : null,
                    neededPageNumber,
                    GridDepositsByBranches._RecordsPerPage,
                    ref totalPages
                    );
            }
            // The fetched list replaces the grid's data source for the requested page.
            dataSource = _Files.ToDataTable(true);
        }

        #endregion Construcors

        #region Private Variables

        private ToolStripLabel lblBranches;
        private ToolStripComboBox cboBranches;
        private ToolStripSeparator sepBranches;
        /// <summary>
        /// Stays null until the combo box yields a CListBoxInt32Item, and is read on every grid
        /// query.
        /// </summary>
        private CListBoxInt32Item m_SelectedBranch = null;
        #endregion Private Variables

        #region Form Events

        private void cboBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            CListBoxInt32Item _Branch = cboBranches.SelectedItem as CListBoxInt32Item;

            // If the selection is not a CListBoxInt32Item, the previous branch and the current
            // page are both kept.
            if (_Branch != null)
            {
                m_SelectedBranch = _Branch;
                GridDepositsByBranches.RefreshCurrentPage();
            }
        }

        private void GridDepositsByBranches__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridDepositsByBranches__OnViewButtonClicked(_RowIndex, _RowData);
        }

        private void GridDepositsByBranches__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Invalid rows do nothing, so no dialog opens.
            if (!_RowData.IsValid()) { return; }

            var _TransactionInfo = new VMHeadOfficeTransactions();
            // The row's values are copied into a new view model, and that model is what the dialog
            // receives.
            _TransactionInfo = _TransactionInfo.InjectFrom<VMHeadOfficeTransactions>(_RowData);

            ReceiveAmountSentByBranchAccountingEntryDialog _AccountingEntryDetails = new ReceiveAmountSentByBranchAccountingEntryDialog();
            _AccountingEntryDetails.HeadOfficeTransaction = _TransactionInfo;

            // The dialog is disposed after it closes, whatever its result.
            using (_AccountingEntryDetails)
            {
                if (_AccountingEntryDetails.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    RefreshListControl();
                }
            }

        }

        #endregion Form Events

        #region Public Methods
        public void RefreshListControl()
        {
            // The refresh runs through the owning form's UI dispatch, and any exception from it is
            // discarded, so a failed refresh leaves the grid as it was.
            CUtility.InvokeUIMethod(FindForm(), delegate
            {
                try
                {
                    if (GridDepositsByBranches != null) { GridDepositsByBranches.RefreshCurrentPage(); }
                }
                catch
                {
                }
            }

            );
        }
        #endregion Public Methods

    }
}

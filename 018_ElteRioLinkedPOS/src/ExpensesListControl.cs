/*
 * Shows expense ledger entries in a paged grid and lets the user add an expense or reverse a wrong
 * one. The grid's load, page and filter events all go through GridExpenses__OnGridViewFilter,
 * which checks permissions, fetches one page of entries for the current user's offices and puts
 * credit amounts into the Debit column as negatives. A row click copies that row into
 * m_SelectedExpenseEntry and enables the reverse button only for reversible entries. The button is
 * created in Load, so Load must run before a row click uses it. Adding or reversing opens
 * ExpensePayementDialog, and the grid reloads its current page only when the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class ExpensesListControl : UserControl
    {
        /// <summary>
        /// Created in MainExpenseControl_Load and never in design mode, so it stays null until Load
        /// has run.
        /// </summary>
        private ToolStripButton m_ButtonReverseWrongEntry;
        /// <summary>
        /// Holds the last clicked row as a ledger entry. It is null when no valid row is selected.
        /// </summary>
        private VMLedgerGeneral m_SelectedExpenseEntry;

        #region Constructors - Destructors

        public ExpensesListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Form Functions

        private void MainExpenseControl_Load(object sender, EventArgs e)
        {
            // At design time the runtime setup is skipped, because it needs the client context and
            // the resources.
            if (DesignMode) return;

            m_ButtonReverseWrongEntry = new ToolStripButton();
            m_ButtonReverseWrongEntry.Enabled = false;
            m_ButtonReverseWrongEntry.AutoSize = false;
            m_ButtonReverseWrongEntry.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ButtonReverseWrongEntry.ImageScaling = ToolStripItemImageScaling.None;
            m_ButtonReverseWrongEntry.Image = Properties.Resources.remove_24x24;
            m_ButtonReverseWrongEntry.ImageTransparentColor = Color.Magenta;
            m_ButtonReverseWrongEntry.Name = "btnReverseWrongEntry";
            m_ButtonReverseWrongEntry.Size = new System.Drawing.Size(36, 28);
            m_ButtonReverseWrongEntry.Text = CLocale.GetTextByName("REVERSE_WRONG_ENTRY", "Reverse Wrong Entry");
            // Placed at index 5 of the grid's own toolbar. It stays disabled until
            // GridExpenses__OnRowClicked finds a reversible row.
            GridExpenses.MainToolbar.Items.Insert(5, m_ButtonReverseWrongEntry);
            m_ButtonReverseWrongEntry.Click += new EventHandler(GridExpenses__ButtonReverseWrongEntryClicked);
            
            if (GridExpenses._Columns != null)
            {
                // Finds the column by an exact, case-sensitive match on DataPropertyName. The
                // office column is shown only in the multi-office edition.
                if (GridExpenses._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                    GridExpenses._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = (CClientContext.Current.LinkedPOS.Edition == enEdition.Edition3cMultioffice);
            }
        }

        private void GridExpenses__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load always asks for page 1 with no filters.
            GridExpenses__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridExpenses__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Passes the requested page number and null filters to the shared fetch routine.
            GridExpenses__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridExpenses__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Multiplier applied to credit amounts so they show as negatives in the AMOUNT column.
            int drCr = -1;
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_EXPENSES.PermissionIdPK) != enReturnCode.OK)
            {
                // When the permission check fails, an error is shown and totalPages and dataSource
                // are returned unchanged.
                Msg.Err(CLocale.GetTextByName(enReturnCode.UserAccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UserAccessDenied]));
                return;
            }

            List<VMLedgerGeneral> dataList = new List<VMLedgerGeneral>();
            // Page size comes from the grid. totalPages is filled by reference.
            CClientContext.Current.LinkedPOS.GetExpensesList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataList, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridExpenses._RecordsPerPage, includeImages, ref totalPages);

            dataSource = dataList.ToDataTable(true);
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                // Example: a row with Credit 25.00 gets Debit -25.00, so credits and debits share
                // one column.
                DataRow[] credits = dataSource.Select(@"Credit>0");
                if (credits != null && credits.Length > 0)
                {
                    foreach (var cr in credits)
                    {
                        cr["Debit"] = cr["Credit"].ToDecimal(0) * drCr;
                    }
                }
                // Commits the Debit edits so the rows no longer count as modified.
                dataSource.AcceptChanges();
            }
        }

        private void GridExpenses__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_EXPENSES.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.UserAccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UserAccessDenied]));
                return;
            }

            using (var dlg = new ExpensePayementDialog())
            {
                // The grid refreshes only when the dialog returns OK.
                if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    GridExpenses.RefreshCurrentPage();
                }
            }
        }

        private void GridExpenses__ButtonReverseWrongEntryClicked(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_EXPENSES.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.UserAccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UserAccessDenied]));
                return;
            }

            if (m_SelectedExpenseEntry == null)
            {
                Msg.Warn(CLocale.GetTextByName("SELECT_ENTRY_TO_REVERSE", "Please select an entry to add reverse entry."));
                return;
            }

            // Uses the same test as the row click: a positive transaction number and an empty
            // source id. Any other entry is ignored without a message.
            if (m_SelectedExpenseEntry.TransactionNumber > 0 && string.IsNullOrWhiteSpace(m_SelectedExpenseEntry.LedgerGeneralSourceSourceIdFK))
            {
                using (var dlg = new ExpensePayementDialog() { IsReverseEntry = true, ExpenseEntry = m_SelectedExpenseEntry })
                {
                    if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                    {
                        GridExpenses.RefreshCurrentPage();
                    }
                }
            }
        }

        #endregion

        #region Gird functions

        private void GridExpenses__OnRowClicked(int _RowIndex, DataRow _RowData)
        {
            // Clears the selection first, so an invalid row leaves nothing selected and the button
            // disabled.
            m_SelectedExpenseEntry = null;
            m_ButtonReverseWrongEntry.Enabled = false;
            if (!_RowData.IsValid()) return;
            // Copies the row's values into a new VMLedgerGeneral, which the reverse dialog later
            // receives as ExpenseEntry.
            m_SelectedExpenseEntry = CValueIjector.InjectFrom<VMLedgerGeneral>(new VMLedgerGeneral(), _RowData);
            if (m_SelectedExpenseEntry.TransactionNumber > 0 && string.IsNullOrWhiteSpace(m_SelectedExpenseEntry.LedgerGeneralSourceSourceIdFK))
            {
                m_ButtonReverseWrongEntry.Enabled = true;
            }
        }

        #endregion
    }
}

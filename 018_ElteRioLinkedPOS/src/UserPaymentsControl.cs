/*
 * Shows a staff tree beside a paged grid of payment disbursements, and the grid lists only the
 * payments of the staff member chosen in the tree. The control's load event fills the tree, and
 * clicking a node swaps the shared m_SelectedUser and refreshes the grid page. The grid's load,
 * page and filter events all go through one handler, which adds a profile filter for that user and
 * fetches one page from the LinkedPOS client. Adding a payment opens an editor dialog after a
 * permission check, and viewing or double-clicking a row opens a viewer dialog.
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
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class UserPaymentsControl : UserControl
    {
        /// <summary>
        /// Read by the filter handler and the new-payment handler. While it is null, the grid gets
        /// no user filter and adding a payment does nothing.
        /// </summary>
        private VMUserProfile m_SelectedUser;
        /// <summary>
        /// Set by the first RefreshListControl call so the splitter width is reset only once.
        /// </summary>
        private bool m_IsLoadedFirstTime;

        public UserPaymentsControl()
        {
            InitializeComponent();
        }

        private void StaffSalariesControl_Load(object sender, EventArgs e)
        {
            // In the designer, returning here keeps LoadUserTreeView and its client call from
            // running.
            if (this.IsDesignMode())
                return;

            LoadUserTreeView();
        }

        private void LoadUserTreeView()
        {
            // Clearing first stops RefreshListControl reloads from adding duplicate nodes.
            tvStaff.Nodes.Clear();

            var _Users = default(List<VMUserProfile>);

            // If the call fails or returns no users, the tree stays empty and m_SelectedUser is
            // left as it was.
            var _ReturnCode = CClientContext.Current.LinkedPOS.GetUsersList(ref _Users, null);

            if (_ReturnCode == enReturnCode.Successful && _Users?.Count > 0)
            {
                // Nodes appear in name order, so the default selection is the first name: for
                // users "Zed" and "Amy", Amy is listed first and selected.
                var _StaffArray = _Users.OrderBy(u => u.FullName).ToArray();

                if (_StaffArray != null && _StaffArray.Length > 0)
                {
                    for (int i = 0; i < _StaffArray.Length; i++)
                    {
                        tvStaff.Nodes.Add(new TreeNode()
                        {
                            Text = _StaffArray[i].FullName,
                            Tag = _StaffArray[i]
                        });

                        // Only the first node fills an empty selection, so a user chosen earlier
                        // stays selected across reloads.
                        if (m_SelectedUser == null)
                        {
                            m_SelectedUser = _StaffArray[i];
                        }
                    }
                }
            }
        }

        private void tvStaff_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node's Tag holds the profile; any other tag makes the cast yield null, which
            // removes the user filter.
            m_SelectedUser = e.Node.Tag as VMUserProfile;

            // Any exception from the refresh is swallowed, so a failed page load leaves the grid
            // as it was.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridUserPayments != null)
                    {
                        GridUserPayments.RefreshCurrentPage();
                    }
                }
                catch
                {

                }
            });
        }

        private void GridUserPayments__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load reuses the filter path with no grid filters, starting at page 1.
            GridUserPayments__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridUserPayments__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridUserPayments__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridUserPayments__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            if (m_SelectedUser != null)
            {
                // A list is created when the grid passes none, so the user filter also applies on
                // load and page requests.
                if (filtersList == null)
                {
                    filtersList = new List<CFilter>();
                }

                var _Filter = new CFilter()
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = "ProfileIdFK",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };

                _Filter.Values.Add(m_SelectedUser.ProfileIdPK.ToString());
                _Filter.Values.Add(m_SelectedUser.ProfileIdPK.ToString());

                filtersList.Add(_Filter);
            }

            var _List = new List<VMUserPaymentDisbursements>();

            // Passes the current user's offices, the requested page and the grid's page size;
            // totalPages is written back through ref.
            var _Status = CClientContext.Current.LinkedPOS.GetUserPaymentDisbursements(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                                                                                                                        ref _List,
                                                                                                                        filtersList?.Transform(),
                                                                                                                        neededPageNumber,
                                                                                                                        GridUserPayments._RecordsPerPage,
                                                                                                                        ref totalPages);

            dataSource = _List.ToDataTable(true);
        }

        private void GridUserPayments__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Passing requires at least one of the listed permission ids; otherwise a localized
            // unauthorized message is shown and no dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 124, 125 }) != enReturnCode.Successful)
            {
                Msg.Err((CLocale.GetTextByName(enReturnCode.UnAuthorizedToViewInformation.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.UnAuthorizedToViewInformation])), null);
                return;
            }

            if (m_SelectedUser != null)
            {
                using (UserPaymentDetailsEditorDialog _Dialog = new UserPaymentDetailsEditorDialog() { UserProfile = m_SelectedUser })
                {
                    var _DialogResult = _Dialog.ShowDialog(this.FindForm());

                    // Only an OK result reloads the tree and grid.
                    if (_DialogResult == DialogResult.OK)
                    {
                        RefreshListControl();
                    }
                }
            }
        }

        private void GridUserPayments__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridUserPayments__OnViewButtonClicked(_RowIndex, _RowData);
        }

        private void GridUserPayments__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Rows that fail IsValid open no dialog.
            if (!_RowData.IsValid())
                return;

            var _UserProfile = new VMUserPaymentDisbursements().InjectFrom<VMUserPaymentDisbursements>(_RowData);

            using (UserPaymentDetailsViewerDialog _Dialog = new UserPaymentDetailsViewerDialog() { UserPayment = _UserProfile })
            {
                var _DialogResult = _Dialog.ShowDialog(this.FindForm());
            }
        }

        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridUserPayments != null)
                    {
                        // The tree is reloaded before the grid refresh; a non-null selection stays
                        // in place, so the grid keeps its user filter.
                        LoadUserTreeView();

                        GridUserPayments.RefreshCurrentPage();

                        if (!m_IsLoadedFirstTime)
                        {
                            m_IsLoadedFirstTime = true;

                            // This runs on the first refresh only, so a splitter the user has
                            // resized later is not reset.
                            splitterMain.SplitterDistance = 250;
                        }
                    }
                }
                catch
                {

                }
            });
        }
    }
}

/*
 * Lets the user pick a supplier account from a paged, filterable grid and then exposes the chosen
 * account's id and name. The grid's load, page-change and filter events all go through one
 * handler. That handler asks the LinkedPOS client for one page of supplier accounts for the
 * current user's offices and turns the list into a DataTable. OK on a valid row stores the id and
 * name and closes the dialog with DialogResult.OK. New and Edit open a modal SupplierEditor, and
 * the grid is refreshed when the editor returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class LocalSupplierLookupDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Stays empty until OK is clicked on a valid row, so callers should read it only after an
        /// OK result.
        /// </summary>
        private string m_SupplierProfileId = "";
        private string m_SupplierName = "";
        private int m_SubheadId = 4;

        #region Public Properties

        /// <summary>
        /// Gets the Id of the selected supplier
        /// </summary>
        public string SupplierProfileId
        {
            get { return m_SupplierProfileId; }
        }

        /// <summary>
        /// Gets the name of the selected supplier
        /// </summary>
        public string SupplierName
        {
            get { return m_SupplierName; }
        }

        /// <summary>
        /// The subheadId to filter the supplier accounts.
        /// </summary>
        public int SubheadId
        {
            get { return m_SubheadId; }
            set { m_SubheadId = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public LocalSupplierLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void LocalSupplierLookupDialog_Load(object sender, EventArgs e)
        {
            // Skips the runtime setup while the form is open in the designer.
            if (DesignMode == true)
                return;

            // Layout language for this form
            this.Text = CLocale.GetTextByName(this.Text);

            if (this.DGVSupplier._Columns != null)
            {
                // Shows an OfficeName column only in the Hub edition. If no column has that data
                // property, nothing is changed.
                if (this.DGVSupplier._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    this.DGVSupplier._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0)
                        .Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Hub;
                }
            }
        }

        /// <summary>
        /// For an invalid row nothing is stored and the dialog stays open. Setting DialogResult
        /// closes a dialog shown modally.
        /// </summary>
        private void DGVLocalSuppliers__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (CTypeHelper.IsValid(_RowData) == true)
            {
                VMAccounts _Supplier = CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), _RowData);
                this.m_SupplierProfileId = _Supplier.AccountIdPK;
                this.m_SupplierName = _Supplier.AccountName;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The first load always asks for page 1 with no filters.
        /// </summary>
        private void DGVSupplier__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            DGVSupplier__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Moving between pages passes null filters, so paging goes through the same loader as a
        /// filtered search.
        /// </summary>
        private void DGVSupplier__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            DGVSupplier__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Shared loader: GetSupplierList fills the list and writes the page count into totalPages.
        /// The page size comes from the grid's _RecordsPerPage. Null filters are passed on as null
        /// instead of being transformed.
        /// </summary>
        private void DGVSupplier__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMAccounts> _List = new List<VMAccounts>();

            CClientContext.Current.LinkedPOS.GetSupplierList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref _List, filtersList != null ? filtersList.Transform() : null, neededPageNumber, DGVSupplier._RecordsPerPage, includeImages, ref totalPages);
            dataSource = CTypeHelper.ToDataTable(_List, true);
        }

        /// <summary>
        /// The grid row passed in is not used. The new supplier only shows up once the current page
        /// is reloaded.
        /// </summary>
        private void DGVSupplier__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (SupplierEditor _Dlg = new SupplierEditor() { IsModal = true })
            {
                if (_Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshPage();
                }
            }
        }

        private void DGVSupplier__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Starts as false, so the grid is only refreshed if the editor returns OK.
            _ShouldRefreshGrid = false;
            var _SupEdit = new SupplierEditor()
            {
                IsModal = true,
                ObjectMode = enObjectMode.Edit,
            };
            // Only the AccountIdPK value from the row is handed to the editor.
            _SupEdit.SupplierAccount = new VMAccounts() { AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK") };
            using (SupplierEditor _Dlg = _SupEdit)
            {
                _ShouldRefreshGrid = (_Dlg.ShowDialog(this) == DialogResult.OK);
            }
        }

        private void DGVSupplier__OnRowClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click runs the same path as the grid's Edit button.
            DGVSupplier.PerformEditButtonClick();
        }

        #region Advanced Search

        #region Online Button
        private void DGVSupplier__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
        }
        #endregion // Online Button

        #endregion // Advanced Search

        #endregion // END Event Handlers

        /// <summary>
        /// Refreshes the grid view with new filters
        /// </summary>
        public void RefreshPage()
        {
            DGVSupplier.RefreshCurrentPage();

        }
    }
}

/*
 * Shows a paged grid of active items for the current user's offices and returns the rows the user
 * picks as VMItem objects in _SelectedItemsList. Initial load, page changes and filtering all go
 * through one filter handler, which fetches a page and turns it into a DataTable for the grid.
 * Single-row OK, multi-row OK and double-click each append to the selected list and close the
 * dialog with OK. Callers set the Allow properties before showing the dialog, because the Load
 * handler copies them onto the grid only once. New and Edit open ItemEditor and hand the result
 * back to the grid as a DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using LinkedPOS.IntegrationKit;
    using Windows;

    public partial class ItemNonStockServicesLookupDialog : ThemedForm
    {
        #region private member
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowMultipleRowSection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowAddingNewItem;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowModifyingExistingItem;

        /// <summary>
        /// Starts empty and only ever has rows appended here; the caller reads it after an OK
        /// result.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMItem> m_SelectedItemsList = new List<VMItem>();
        #endregion

        #region Public Property
        /// <summary>
        /// These three flags are read only in the Load handler, so changes after the form has
        /// loaded do not reach the grid.
        /// </summary>
        public bool _AllowMultipleRowSection { get => m_AllowMultipleRowSection; set => m_AllowMultipleRowSection = value; }
        public bool _AllowAddingNewItem { get => m_AllowAddingNewItem; set => m_AllowAddingNewItem = value; }
        public bool _AllowModifyingExistingItem { get => m_AllowModifyingExistingItem; set => m_AllowModifyingExistingItem = value; }
        public List<VMItem> _SelectedItemsList { get => m_SelectedItemsList; set => m_SelectedItemsList = value; }
        #endregion

        #region Event Subs
        public ItemNonStockServicesLookupDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemLookupDialog_Load(object sender, EventArgs e)
        {
            // Skips grid setup in the designer so that the designed column layout is left as it
            // is.
            if (DesignMode) return;            
            
            DGVItems._AllowMultipleRowSelection = this._AllowMultipleRowSection;
            DGVItems._ShowNewButton = this._AllowAddingNewItem;
            DGVItems._ShowEditButton = this._AllowModifyingExistingItem;
        }

        private void DGVItems__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // Initial load always asks for page 1 with no filters.
            DGVItems__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void DGVItems__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Paging passes a null filter list to the same handler, along with the requested page
            // number.
            DGVItems__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMItem> itemsList = new List<VMItem>();
            // A null filter list reaches the service as null through ?.; the page size comes from
            // the grid, and totalPages is filled in by the call through ref.
            CClientContext.Current.LinkedPOS.GetActiveItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref itemsList, filtersList?.Transform(), neededPageNumber, DGVItems._RecordsPerPage, includeImages, ref totalPages);

            dataSource = CTypeHelper.ToDataTable<VMItem>(itemsList, true);
        }

        private void DGVItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // An invalid row leaves the dialog open and the list unchanged.
            if (CTypeHelper.IsValid(_RowData))
            {
                m_SelectedItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData));
                this.DialogResult = DialogResult.OK;
            }
        }

        private void DGVItems__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            // A null or empty selection leaves the dialog open; otherwise every selected row is
            // mapped into a fresh VMItem in key order.
            if (_SelectedRows != null && _SelectedRows.Count > 0)
            {
                foreach(int _RowIndex in _SelectedRows.Keys)
                {
                    m_SelectedItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), _SelectedRows[_RowIndex]));
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        private void DGVItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-click behaves exactly like a single-row OK.
            DGVItems__OnOkButtonClicked(_RowIndex, _RowData);
        }

        private void DGVItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // If the editor is cancelled, _DataRow keeps its incoming value.
            using (ItemEditor _ItemEditor = new ItemEditor())
            {
                if (_ItemEditor.ShowDialog(this) == DialogResult.OK)
                    _DataRow = CTypeHelper.ToDataRow<VMItem>(_ItemEditor._Item);
            }
        }

        private void DGVItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            _ShouldRefreshGrid = false;
            VMItem _Item = null;
            // Column 0 of the row is used as the item key for the lookup.
            CClientContext.Current.LinkedPOS.GetItem(CTypeHelper.ToStr(_RowData[0]), ref _Item, true); //as its in edit mode, so it should return all the columns
            using (ItemEditor _ItemEditor = new ItemEditor { ObjectMode = enObjectMode.Edit, _Item = _Item })
            {
                if (_ItemEditor.ShowDialog(this) == DialogResult.OK)
                {
                    _RowData = CTypeHelper.ToDataRow<VMItem>(_ItemEditor._Item);
                    // The grid is told to refresh only when the editor returns OK.
                    _ShouldRefreshGrid = true;
                }
            }
        }
        #endregion

        #region Public Methods
        public void RefreshListControl()
        {
            // Runs the refresh through the owning form on the UI thread; any exception from the
            // refresh is swallowed.
            CUtility.InvokeUIMethod(this.FindForm(), delegate ()
            {
                try { if (DGVItems != null) DGVItems.RefreshCurrentPage(); }
                catch { }
            });
        } 
        #endregion
    }
}

/*
 * Shows a grid of active items for picking one or more, with optional creation or editing of items
 * along the way. The caller sets the public properties before showing the dialog, and the Load
 * handler copies the selection, new-button, edit-button and filter settings onto the grid. The
 * grid's load and filter callbacks fetch rows for the current user's offices, adding an item-type
 * filter when a specific type is set. Confirming rows appends them to the selected items list and
 * sets the result to OK.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class SupplierItemLookupDialog : ThemedForm
    {
        public SupplierItemLookupDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }
        #region "Properties"

        private string m_SupplierAccountIDPK;
        public string _SupplierAccountIDPK
        {
            set { m_SupplierAccountIDPK = value; }
            get { return m_SupplierAccountIDPK; }
        }

        private CSelectedFilter m_SelectedFilter;
        public CSelectedFilter _SelectedFilter
        {
            set { m_SelectedFilter = value; }
            get { return m_SelectedFilter; }
        }

        private List<CFilter> m_Filters;
        public List<CFilter> _Filters
        {
            set { m_Filters = value; }
            get { return m_Filters; }
        }

        private bool m_AllowMultipleRowSection;
        public bool _AllowMultipleRowSection
        {
            set { m_AllowMultipleRowSection = value; }
            get { return m_AllowMultipleRowSection; }
        }

        private bool m_AllowAddingNewItem;
        public bool _AllowAddingNewItem
        {
            set { m_AllowAddingNewItem = value; }
            get { return m_AllowAddingNewItem; }
        }

        private bool m_AllowModifyingExistingItem;
        public bool _AllowModifyingExistingItem
        {
            set { m_AllowModifyingExistingItem = value; }
            get { return m_AllowModifyingExistingItem; }
        }

        /// <summary>
        /// Starts non-null, so confirmed rows can be appended even if the caller never assigns a
        /// list.
        /// </summary>
        private List<VMItem> m_SelectedItemsList = new List<VMItem>();
        public List<VMItem> _SelectedItemsList
        {
            set { m_SelectedItemsList = value; }
            get { return m_SelectedItemsList; }
        }

        /// <summary>
        /// When this is _All, no item-type filter is added to the query.
        /// </summary>
        private enItemType m_ItemType;
        public enItemType _ItemType
        {
            set { m_ItemType = value; }
            get { return m_ItemType; }
        }
        #endregion

        private void ItemLookupDialog_Load(object sender, EventArgs e)
        {
            // Skips grid setup while the form is hosted in the designer.
            if (DesignMode) return;

            DGVItems._AllowMultipleRowSelection = _AllowMultipleRowSection;
            DGVItems._ShowNewButton = _AllowAddingNewItem;
            DGVItems._ShowEditButton = _AllowModifyingExistingItem;
            DGVItems._SelectedFilter = _SelectedFilter;
        }

        /// <summary>
        /// The caller's filters apply only to this first load: the filter handler stores its list
        /// back into m_Filters, and clearing it afterwards means later loads start without them.
        /// </summary>
        private void DGVItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            DGVItems__OnGridViewFilter(m_Filters, includeImages, ref dataSource);
            m_Filters = null;
        }

        private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // A null list becomes an empty one so the item-type filter can still be added; a
            // non-null list is the caller's own list, extended in place.
            if (filtersList == null) filtersList = new List<CFilter>();

            if (m_ItemType != enItemType._All)
            {
                CFilter _Filter = new CFilter();
                _Filter.CLRDataType = typeof(Int32).ToString();
                _Filter.ColumnName = "ItemType";
                _Filter.ContentType = enGridColumnContentType.Number;
                _Filter.Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString();

                // The enum is sent as its integer value in text form.
                _Filter.Values.Add(((int)m_ItemType).ToString());
                _Filter.Values.Add(((int)m_ItemType).ToString());

                filtersList.Add(_Filter);
            }

            // Fills the grid's table by reference from the current user's offices, with image data
            // only when the grid asks for it.
            CClientContext.Current.LinkedPOS.GetActiveItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList != null ? filtersList.Transform() : null, includeImages);
            // Keeps the grid's filter and the list just used, so the caller can read both back
            // through the properties after the dialog closes.
            m_SelectedFilter = DGVItems._SelectedFilter;
            m_Filters = filtersList;
        }

        private void DGVItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // A row that fails the validity check leaves the dialog open with nothing added.
            if (_RowData.IsValid())
            {
                // Copies the row's values onto a new VMItem.
                m_SelectedItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData));
                DialogResult = DialogResult.OK;
            }
        }

        private void DGVItems__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            // A null or empty selection leaves the dialog open.
            if (_SelectedRows != null && _SelectedRows.Count > 0)
            {
                foreach (int _RowIndex in _SelectedRows.Keys)
                    m_SelectedItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), _SelectedRows[_RowIndex]));

                DialogResult = DialogResult.OK;
            }
        }

        private void DGVItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click acts the same as confirming that single row.
            DGVItems__OnOkButtonClicked(_RowIndex, _RowData);
        }

        private void DGVItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // If the editor is cancelled, the grid's row is left unchanged.
            using (ItemEditor _Editor = new ItemEditor())
            {
                if (_Editor.ShowDialog(this) == DialogResult.OK)
                    _DataRow = _Editor._Item.ToDataRow<VMItem>();
            }
        }

        private void DGVItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Stays false unless the editor is saved.
            _ShouldRefreshGrid = false;

            VMItem _VMItem = null;
            // Loads the full item by the value in the row's first column.
            CClientContext.Current.LinkedPOS.GetItem(_RowData[0].ToStr(), ref _VMItem, true);

            using (ItemEditor _Editor = new ItemEditor() { ObjectMode = enObjectMode.Modify, _Item = _VMItem })
            {
                if (_Editor.ShowDialog(this) == DialogResult.OK)
                {
                    _RowData = _Editor._Item.ToDataRow<VMItem>();
                    _ShouldRefreshGrid = true;
                }
            }
        }

        #region "EXPOSED METHODS"

        public void RefreshListControl()
        {
            // Runs the refresh through CUtility.InvokeUIMethod with the owning form; any exception
            // from the refresh is caught and ignored, so this method does not throw from that
            // step.
            CUtility.InvokeUIMethod(this.FindForm(), delegate
                {
                    try { if (DGVItems != null) DGVItems.RefreshCurrentPage(false); }
                    catch { }
                });
        }
        #endregion

    }
}

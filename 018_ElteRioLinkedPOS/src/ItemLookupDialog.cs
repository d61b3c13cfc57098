/*
 * Shows the active item list in a lookup grid and returns the rows the user picks as VMItem
 * objects. The caller sets the public properties before showing the dialog, and the Load handler
 * copies the selection and button settings into the grid. The grid then raises its load and filter
 * events, which both run through the filter handler: it adds an item-type filter, fetches the
 * general or supplier-specific list, and optionally narrows it to _LimitedItemsList. The OK, Ex-OK
 * and double-click handlers add the chosen rows to _SelectedItemsList and close the dialog with
 * OK, while Escape closes it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public partial class ItemLookupDialog : ThemedForm 
    {
        #region Properties
        /// <summary>
        /// When the runtime setting allows it and this is not blank, the supplier-specific item
        /// list is fetched instead of the general one.
        /// </summary>
        public string _SupplierAccountIDFK
        {
            get { return m_SupplierAccountIDFK; }
            set { m_SupplierAccountIDFK = value; }
        }

        public CSelectedFilter _SelectedFilter
        {
            get { return m_SelectedFilter; }
            set { m_SelectedFilter = value; }
        }

        /// <summary>
        /// Initial filters for the first grid load; the load handler sets them to null after one
        /// use.
        /// </summary>
        public List<CFilter> _Filters 
        {
            get { return m_Filters; }
            set { m_Filters = value; } 
        }

        public bool _AllowMultipleRowSection
        {
            get { return m_AllowMultipleRowSection; }
            set { m_AllowMultipleRowSection = value; }
        }

        public bool _AllowAddingNewItem
        {
            get { return m_AllowAddingNewItem; }
            set { m_AllowAddingNewItem = value; }
        }

        public bool _AllowModifyingExistingItem
        {
            get { return m_AllowModifyingExistingItem; }
            set { m_AllowModifyingExistingItem = value; }
        }

        /// <summary>
        /// Collects the picked items; the OK handlers only add to it, so a reused dialog keeps
        /// earlier picks unless the caller replaces the list.
        /// </summary>
        public List<VMItem> _SelectedItemsList
        {
            get { return m_SelectedItemsList; }
            set { m_SelectedItemsList = value; }
        }

        /// <summary>
        /// Anything but ALL adds an ItemType filter to every fetch.
        /// </summary>
        public enItemType _ItemType
        {
            get { return m_ItemType; }
            set { m_ItemType = value; }
        }

        /// <summary>
        /// When it holds entries, only rows whose ItemIdPK is a key here are shown; the values are
        /// not read.
        /// </summary>
        public Dictionary<string, string> _LimitedItemsList
        {
            get { return m_LimitedItemsList; }
            set { m_LimitedItemsList = value; }
        }
        #endregion
        #region Member Variables
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_SupplierAccountIDFK = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CSelectedFilter m_SelectedFilter = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<CFilter> m_Filters = null;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowMultipleRowSection = false;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowAddingNewItem = false;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowModifyingExistingItem = false;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<VMItem> m_SelectedItemsList = new List<VMItem>();
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enItemType m_ItemType;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Dictionary<string, string> m_LimitedItemsList = null;

        #endregion

        public ItemLookupDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist when the layout is applied.
            CLocale.SetLayout(this);
        }

        private void ItemLookupDialog_Load(object sender, EventArgs e)
        {
            // Skip grid setup in design mode
            if(DesignMode) { return; }

            // These settings are read here rather than in the constructor, because the caller sets
            // the properties after construction and before showing the dialog.
            DGVItems._AllowMultipleRowSelection = _AllowMultipleRowSection;
            DGVItems._ShowNewButton = _AllowAddingNewItem;
            DGVItems._ShowEditButton = _AllowModifyingExistingItem;
            DGVItems._SelectedFilter = _SelectedFilter;
        }
        protected override void OnVisibleFirstTime(EventArgs e)
        {
            base.OnVisibleFirstTime(e);

            if (Owner != null)
            {
                Form ownerForm = Owner;

                if (ownerForm != null)
                {
                    // Makes the dialog cover its owner exactly, with the same size and top-left
                    // corner.
                    Size = new Size(ownerForm.Size.Width, ownerForm.Size.Height);
                    Location = new Point(ownerForm.Location.X, ownerForm.Location.Y);
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processed = false;

            if (keyData == Keys.Escape)
            {
                // On a modal form, setting DialogResult closes it; returning true stops Escape
                // from reaching the grid.
                DialogResult = DialogResult.Cancel;
                processed = true;
            }

            if (processed)
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void DGVItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // The first load reuses the filter path with the caller's preset filters.
            DGVItems__OnGridViewFilter(m_Filters, includeImages, ref dataSource);
            // Cleared so that the presets apply only once; later filter events bring their own
            // list.
            m_Filters = null;
        }
        private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // A null list becomes empty, so the item-type filter can still be added.
            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            
            if (m_ItemType != enItemType.ALL)
            {
                CFilter itemTypeFilter = new CFilter();
                itemTypeFilter.CLRDataType = typeof(int).ToString();
                itemTypeFilter.ColumnName = "ItemType";
                itemTypeFilter.ContentType = enGridColumnContentType.Number;
                // Both asks for the two types that hold stock: stock items and deposit items.
                itemTypeFilter.Operator = m_ItemType == enItemType.Both ? "In" : "EqualTo";
                // For Both the two values are ITEM and DEPOSIT_ITEM under "In"; for any other
                // type, for example ITEM, the same number is added twice under "EqualTo", which
                // matches one type.
                itemTypeFilter.Values.Add(((int)(m_ItemType == enItemType.Both ? enItemType.ITEM : m_ItemType)).ToString());
                itemTypeFilter.Values.Add(((int)(m_ItemType == enItemType.Both ? enItemType.DEPOSIT_ITEM : m_ItemType)).ToString());

                // The filter is added to the list that was passed in, and that same list is stored
                // in m_Filters below.
                filtersList.Add(itemTypeFilter);
            }

            DataTable data = null;
            if (CRuntimeSettings.SupplierSpecificItemListEnabled && !string.IsNullOrWhiteSpace(_SupplierAccountIDFK))
            {
                CClientContext.Current.LinkedPOS.GetSupplierActiveItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                                                      _SupplierAccountIDFK,
                                                      ref data,
                                                      filtersList?.Transform(),
                                                      includeImages);                
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetActiveItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                                                      ref data,
                                                      filtersList?.Transform(),
                                                      includeImages);   
            }

            // Keeps the grid's current filter state so the properties show what was last applied.
            m_SelectedFilter = DGVItems._SelectedFilter;
            m_Filters = filtersList;

            if (data?.Rows.Count > 0)
            {
                // Example: data has three rows and the dictionary holds the ItemIdPK of two of
                // them, so dataSource becomes a clone with those two rows. If none match, it is an
                // empty table with the same columns.
                if (_LimitedItemsList?.Count > 0)
                {
                    string itemKey = "";
                    dataSource = data.Clone();
                    foreach (DataRow row in data.Rows)
                    {
                        itemKey = row["ItemIdPK"] as string;
                        // A null or non-string ItemIdPK is looked up as an empty key instead of
                        // passing null to ContainsKey.
                        if (_LimitedItemsList.ContainsKey(itemKey ?? ""))
                        {
                            dataSource.ImportRow(row);
                        }
                    }
                }
                else
                {
                    dataSource = data;
                }
            }
            else if (data?.Rows.Count == 0)
            {
                dataSource = data;
            }
        }
        private void DGVItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Only a row that CTypeHelper accepts is turned into a VMItem and closes the dialog;
            // otherwise the dialog stays open.
            if (CTypeHelper.IsValid(_RowData))
            {
                m_SelectedItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData));
                DialogResult = DialogResult.OK;
            }
        }
        private void DGVItems__OnOkButtonClickedEx(Dictionary<int, DataRow> _SelectedRows)
        {
            // Each selected row is copied into a VMItem; with no selection, nothing is added and
            // the dialog stays open.
            if (_SelectedRows != null && _SelectedRows.Count > 0)
            {
                foreach (int key in _SelectedRows.Keys)
                {
                    DataRow row = _SelectedRows[key];
                    m_SelectedItemsList.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), row));
                }

                DialogResult = DialogResult.OK;
            }
        }
        private void DGVItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-clicking a row acts like OK on that single row.
            DGVItems__OnOkButtonClicked(_RowIndex,_RowData);
        }
        private void DGVItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (ItemEditor dlg = new ItemEditor())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The new item goes back to the grid through the ref row only when the editor
                    // returns OK.
                    _DataRow = dlg._Item.ToDataRow();
                }
            }
        }
        private void DGVItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            _ShouldRefreshGrid = false;

            VMItem item = null;
            // The item is fetched again by the value in the row's first column, so the editor
            // works on stored data rather than on the grid row.
            CClientContext.Current.LinkedPOS.GetItem(_RowData[0].ToStr(), ref item, true);

            using (ItemEditor dlg = new ItemEditor() { ObjectMode = enObjectMode.UPDATE, _Item = item })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _RowData = dlg._Item.ToDataRow();
                    // Asks the grid to refresh only when the editor confirmed the change.
                    _ShouldRefreshGrid = true;
                }
            }
        }

        public void RefreshListControl()
        {
            // The refresh runs through InvokeUIMethod on the owning form, so callers on other
            // threads can use it; exceptions raised by the refresh are not passed on.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try
                {
                    if (DGVItems != null)
                        DGVItems.RefreshCurrentPage(false);
                }
                catch { }
            });
        }
    }
}

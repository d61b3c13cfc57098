/*
 * Serves as a modal item picker. The grid's load and filter events fill its DataTable with active
 * products for the current user's offices, and the dialog remembers the filter list and selected
 * filter, which a caller can pass back in through _Filters and _SelectedFilter. OK or a
 * double-click copies the chosen row into Item, ItemId, ItemCode, ItemName and the SKU combo, then
 * closes with OK. Escape closes with Cancel. New and Edit open ItemEditor. Runtime settings decide
 * which columns are hidden on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class AllItemsLookupDialog : ThemedForm
    {

        #region Variable Declarations
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CSelectedFilter m_SelectedFilter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<CFilter> m_Filters;
        /// <summary>
        /// A caller may set these before showing the dialog; each filter run overwrites them, so
        /// reading them afterwards gives the last filters used.
        /// </summary>
        public CSelectedFilter _SelectedFilter { get { return m_SelectedFilter; } set { m_SelectedFilter = value; } }
        public List<CFilter> _Filters { get { return m_Filters; } set { m_Filters = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMItem m_Item;
        public VMItem Item { get { return m_Item; } }

        /// <summary>
        /// Stays an empty string until a valid row is accepted, so a cancelled dialog leaves it
        /// empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ItemId = "";
        public string ItemId { get { return m_ItemId; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ItemCode = "";
        public string ItemCode { get { return m_ItemCode; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_ItemName = "";
        public string ItemName { get { return m_ItemName; } }

        /// <summary>
        /// Created once per dialog; accepting a row overwrites only its item id, code and name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMItemsCombo m_ProductSku = new VMItemsCombo();
        public VMItemsCombo _ProductSku { get { return m_ProductSku; } }

        #endregion

        #region Constructors
        public AllItemsLookupDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }
        #endregion

        #region Form Events

        private void AllItemsLookupDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) { return; }

            // Hiding the stock column here matches the filter handler, which refreshes stock
            // quantities only when this same setting is on.
            if (!CRuntimeSettings.ShowStockAvailableOnSalesTerminal)
            {
                DGVItems.ShowColumn("InStockQuantity", false);
            }

            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                DGVItems.ShowColumn("SequenceNumber", false);
                DGVItems.ShowColumn("InternalItemCode", false);
                DGVItems.ShowColumn("InternationalItemCode", false);
            }

            FormsManager.ApplyFormProperties(GetType(), this);
        }

        private void AllItemsLookupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(GetType(), this);
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var handled = false;

            // Setting DialogResult on a modal form closes it. Returning true keeps Escape from
            // reaching the grid, and every other key goes to the base handling.
            if (keyData == Keys.Escape)                    // Close this Dialog
            { DialogResult = DialogResult.Cancel; handled = true; }

            if (handled) { return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion Form Events

        #region Grid Events

        private void DGVItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Pushes the remembered selected filter into the grid first, then reuses the filter
            // path with the remembered list, which is null on a first load.
            DGVItems._SelectedFilter = _SelectedFilter;
            DGVItems__OnGridViewFilter(m_Filters, includeImages, ref dataSource);
        }

        private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (CRuntimeSettings.ShowStockAvailableOnSalesTerminal)
            {
                CClientContext.Current.LinkedPOS.UpdateInStockQuantity();
            }
            // A null filter list is passed on as null, because the ?. operator skips Transform.
            CClientContext.Current.LinkedPOS.GetActiveProductsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList?.Transform(), includeImages);
            // The filters are stored only after the fetch returns, so a fetch that throws keeps
            // the previous filters.
            m_Filters = filtersList;
            m_SelectedFilter = DGVItems._SelectedFilter;
        }

        private void DGVItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // An invalid row returns without closing the dialog and leaves any earlier selection
            // untouched.
            if (!CTypeHelper.IsValid(_RowData)) { return; }
            m_Item = new VMItem().InjectFrom(_RowData) as VMItem;
            m_ItemId = m_Item.ItemIdPK;
            m_ItemCode = m_Item.ItemCode;
            m_ItemName = m_Item.ItemName;
            m_ProductSku.ItemIdFK = m_Item.ItemIdPK;
            m_ProductSku.ItemCode = m_Item.ItemCode;
            m_ProductSku.ItemName = m_Item.ItemName;
            DialogResult = DialogResult.OK;
        }

        private void DGVItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            DGVItems__OnOkButtonClicked(_RowIndex, _RowData);
        }

        private void DGVItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (var dlg = new ItemEditor())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Assigning through the ref parameter hands the new item's row back to the
                    // grid. If the editor is cancelled, the row is left unchanged.
                    _DataRow = dlg._Item.ToDataRow<VMItem>();
                }
            }
        }

        private void DGVItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            VMItem entity = null;
            // The row's first column is taken as the item id to load the full entity for editing.
            CClientContext.Current.LinkedPOS.GetItem(_RowData[0].ToStr(), ref entity, true);

            // Defaults to no refresh, so a cancelled edit leaves the grid as it is.
            _ShouldRefreshGrid = false;
            using (var dlg = new ItemEditor { ObjectMode = enObjectMode.Update, _Item = entity })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _RowData = dlg._Item.ToDataRow<VMItem>();
                    _ShouldRefreshGrid = true;
                }
            }
        }

        #endregion
    }
}

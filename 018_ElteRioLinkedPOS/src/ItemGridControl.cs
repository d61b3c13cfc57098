/*
 * Shows active items from the current user's offices in a paged grid and hands the row a user
 * picks, as a VMItem, to OnOkButtonClick subscribers. Load, paging and filtering all go through
 * one fetch that fills a DataTable for the grid. OK and double-click share one path that rejects
 * items without a positive selling price. New and Edit open an ItemEditor modally and reload the
 * grid only after OK.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using ElteRio.LinkedPOS.Properties;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemGridControl : UserControl
    {
        #region _Properties
        public string ItemId
        {
            get { return m_ItemId; }
        }

        public string ItemCode
        {
            get { return m_ItemCode; }
        }

        public string ItemName
        {
            get { return m_ItemName; }
        }

        /// <summary>
        /// Subscribers receive the item built from the chosen row, and only when its selling price
        /// is above zero.
        /// </summary>
        public delegate void ItemGridOkButtonClick(VMItem _item);
        public event ItemGridOkButtonClick OnOkButtonClick;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemId = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemCode = "";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_ItemName = "";
        #endregion _Properties

        /// <summary>
        /// The locale layout is applied after InitializeComponent, once DGVItems has been created.
        /// </summary>
        public ItemGridControl()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
        }

        /// <summary>
        /// The first load always asks for page 1 with no filters, reusing the filter handler.
        /// </summary>
        private void DGVItems__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            DGVItems__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Paging passes a null filter list, so the requested page is fetched unfiltered.
        /// </summary>
        private void DGVItems__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            DGVItems__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Fetches one page: the page size comes from DGVItems._RecordsPerPage, filters are
        /// transformed only when a list was given, and the service writes the page count back
        /// through totalPages. For example, asking for page 3 with 20 records per page passes 3 and
        /// 20 to GetActiveItemsList.
        /// </summary>
        private void DGVItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMItem> _ItemsList = new List<VMItem>();
            CClientContext.Current.LinkedPOS.GetActiveItemsList(
                CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref _ItemsList,
                (filtersList != null) ? filtersList.Transform() : null,
                neededPageNumber,
                DGVItems._RecordsPerPage,
                includeImages,
                ref totalPages);
            dataSource = CTypeHelper.ToDataTable(_ItemsList, true);
        }

        #region Events
        /// <summary>
        /// Copies the row's values into a new VMItem; a row that fails IsValid does nothing.
        /// </summary>
        private void DGVItems__OnOkButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (CTypeHelper.IsValid(_RowData))
            {
                VMItem _ItemObject = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
                // A price of zero or below shows a localized error and returns before the event,
                // so the selection is not passed on.
                if (_ItemObject.SellingPricePerUnit <= 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_ITEM_UNIT_PRICE_INCORRECT", "Selling Price Per Unit is incorrect."));
                    return;
                }
                
                // The null-conditional call means nothing is raised when no one has subscribed.
                OnOkButtonClick?.Invoke(_ItemObject);
            }
        }

        private void DGVItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            DGVItems__OnOkButtonClicked(_RowIndex, _RowData);
        }

        /// <summary>
        /// The editor is disposed by the using block, and the current page reloads only when the
        /// editor closes with OK.
        /// </summary>
        private void DGVItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            using (var _Editor = new ItemEditor())
            {
                if (_Editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                    DGVItems.RefreshCurrentPage();
            }
        }

        private void DGVItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Starts false so that a cancelled edit leaves the grid as it is.
            _ShouldRefreshGrid = false;
            VMItem _VMObject = null;
            // The item is loaded by the value in the row's first column, converted to a string.
            CClientContext.Current.LinkedPOS.GetItem(CTypeHelper.ToStr(_RowData[0], ""), ref _VMObject, true);

            using (
                var _Editor = new ItemEditor()
                {
                    ObjectMode = enObjectMode.Edit,
                    _Item = _VMObject,
                })
            {
                if (_Editor.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    _RowData = CTypeHelper.ToDataRow(_Editor._Item);
                    // Only an OK result tells the grid to refresh.
                    _ShouldRefreshGrid = true;
                }
            }
        }
        #endregion Events
    }
}

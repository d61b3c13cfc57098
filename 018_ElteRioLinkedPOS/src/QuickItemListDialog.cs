using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// All items in one list with a quantity to type in for each: a quick way to pick several
    /// items with their quantities at once. Items handed in through _SelectedItemsList start with
    /// their quantities; after OK the list holds every item with a quantity above zero.
    /// </summary>
    public partial class QuickItemListDialog : ThemedForm
    {
        /// <summary>
        /// Items chosen before (with Quantity) on the way in; the items chosen now on the way out.
        /// </summary>
        public List<VMItem> _SelectedItemsList { get; set; }

        /// <summary>
        /// When set, only the items whose ids are keys here are offered.
        /// </summary>
        public Dictionary<string, string> _LimitedItemsList { get; set; }

        /// <summary>
        /// Set for a purchase from this supplier: the items that can be bought are offered then,
        /// otherwise the items that can be sold.
        /// </summary>
        public string _SupplierAccountIDFK { get; set; }

        /// <summary>
        /// When true a quantity cannot be more than the stock available.
        /// </summary>
        public bool ValidateAvailableStock { get; set; } = false;

        /// <summary>
        /// The quantity an item not chosen before starts with.
        /// </summary>
        public decimal DefaultQuantity { get; set; } = 0.0M;

        public QuickItemListDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void QuickItemListDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ITEMS", "Items");
            lblHeading.Text = Text;
            GridItems.ShowColumn("PurchasePricePerUnit", !string.IsNullOrEmpty(_SupplierAccountIDFK));
            GridItems.ShowColumn("SellingPricePerUnit", string.IsNullOrEmpty(_SupplierAccountIDFK));
        }

        private void GridItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Quantities chosen before are looked up by item id.
            Dictionary<string, decimal> chosen = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
            if (_SelectedItemsList != null)
            {
                foreach (VMItem item in _SelectedItemsList)
                {
                    if (!string.IsNullOrEmpty(item.ItemIdPK)) chosen[item.ItemIdPK] = item.Quantity;
                }
            }

            var source = string.IsNullOrEmpty(_SupplierAccountIDFK) ? CClientContext.Current.LinkedPOS.Cache.SellableItemsById : CClientContext.Current.LinkedPOS.Cache.BuyableItemsById;

            List<VMItem> items = new List<VMItem>();
            foreach (VMItem cached in source.Values)
            {
                if (_LimitedItemsList != null && !_LimitedItemsList.ContainsKey(cached.ItemIdPK)) continue;

                // A copy, so typing a quantity does not change the cached item.
                VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), cached);
                item.Quantity = chosen.ContainsKey(item.ItemIdPK) ? chosen[item.ItemIdPK] : DefaultQuantity;
                items.Add(item);
            }
            items.Sort((a, b) => string.Compare(a.ItemName, b.ItemName, StringComparison.CurrentCultureIgnoreCase));

            dataSource = CTypeHelper.ToDataTable(items, true);
            if (filtersList != null)
            {
                dataSource = filtersList.GetFilteredDataTable(dataSource);
            }
        }

        /// <summary>
        /// A negative quantity becomes zero; with ValidateAvailableStock, more than the stock
        /// becomes the stock.
        /// </summary>
        private void GridItems__OnCellValueChanged(iGrid _Grid, iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, DataRow _RowData)
        {
            if (_GridColumn == null || string.Compare(_GridColumn.DataPropertyName, "Quantity", true) != 0) return;

            decimal quantity = CTypeHelper.ToDecimal(_NewValue, 0M).Value;
            if (quantity < 0) quantity = 0;

            if (ValidateAvailableStock && _RowData != null)
            {
                decimal stock = CTypeHelper.ToDecimal(_RowData["InStockQuantity"], 0M).Value;
                if (quantity > stock)
                {
                    Msg.Warn(string.Format(CLocale.GetTextByName("ERR_QUANTITY_MORE_THAN_STOCK", "The quantity cannot be more than the stock available ({0})."), stock), this);
                    quantity = stock;
                }
            }
            _NewValue = quantity;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<VMItem> selected = new List<VMItem>();
            foreach (DataRow row in GridItems._AllRows.Values)
            {
                VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), row);
                if (item.Quantity > 0)
                {
                    selected.Add(item);
                }
            }

            _SelectedItemsList = selected;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

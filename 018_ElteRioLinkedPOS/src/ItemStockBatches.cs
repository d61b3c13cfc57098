using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The stock batches of one item (one row per receipt of stock) with the quantity left in the
    /// shop and in the storeroom. Stock of a batch can be moved between shop and storeroom; with
    /// _ShowOkButton a batch can also be picked, e.g. to book lost or broken stock against it.
    /// </summary>
    public partial class ItemStockBatches : ThemedForm
    {
        public event OKDialog OnOKDialog;

        public VMItem Item { get; set; }

        /// <summary>
        /// Shows the OK button that picks the active batch into ItemStock.
        /// </summary>
        public bool _ShowOkButton { get; set; } = false;

        /// <summary>
        /// The picked batch; null unless a batch was confirmed with OK.
        /// </summary>
        public VMItemStock ItemStock { get; private set; }

        /// <summary>
        /// True once stock of any batch was moved while the window was open.
        /// </summary>
        public bool IsStockChanged { get; private set; } = false;

        private List<VMItemStock> m_Batches = new List<VMItemStock>();

        public ItemStockBatches()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemStockBatches_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("ITEM_STOCK_BATCHES", "Item Stock Batches");
            lblHeading.Text = Item == null ? Text : string.Format("{0} - {1} {2}", Text, Item.ItemCode, Item.ItemName);
            btnOK.Visible = _ShowOkButton;
            fldQuantity._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldQuantity._DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity;
        }

        private void GridBatches__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridBatches__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridBatches__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            if (Item == null) return;

            m_Batches = new List<VMItemStock>();
            CClientContext.Current.LinkedPOS.GetItemStockBatchesList(Item.ItemIdPK, filtersList?.Transform(), ref m_Batches);
            if (m_Batches == null) m_Batches = new List<VMItemStock>();
            dataSource = CTypeHelper.ToDataTable(m_Batches, true);
        }

        /// <summary>
        /// The batch of the grid's active row, looked up by its key in the loaded list.
        /// </summary>
        private VMItemStock GetActiveBatch()
        {
            DataRow row = GridBatches._ActiveDataRow;
            if (!CTypeHelper.IsValid(row)) return null;

            string batchId = CTypeHelper.ToStr(row, "ItemStockIdPK", "");
            return m_Batches.Find(x => string.Compare(x.ItemStockIdPK, batchId, true) == 0);
        }

        private void btnMoveToShop_Click(object sender, EventArgs e)
        {
            MoveStock(true);
        }

        private void btnMoveToStoreroom_Click(object sender, EventArgs e)
        {
            MoveStock(false);
        }

        /// <summary>
        /// Moves the entered quantity of the active batch from the storeroom to the shop, or the
        /// other way. More than the source holds is refused.
        /// </summary>
        private void MoveStock(bool _ToShop)
        {
            VMItemStock batch = GetActiveBatch();
            if (batch == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SELECT_BATCH", "Please select a stock batch."), this);
                return;
            }

            decimal quantity = fldQuantity._Value;
            decimal available = _ToShop ? batch.StockInStoreroom : batch.StockInShop;
            if (quantity <= 0 || quantity > available)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_QUANTITY_RANGE", "{0} must be greater than 0 and not more than {1}."), fldQuantity._LabelDisplayText, available), this);
                fldQuantity.Focus();
                return;
            }

            batch.StockInShop += _ToShop ? quantity : -quantity;
            batch.StockInStoreroom += _ToShop ? -quantity : quantity;

            if (CClientContext.Current.LinkedPOS.MoveStock(batch) != enReturnCode.Success)
            {
                // The loaded figures are put back, so the window keeps showing what is stored.
                batch.StockInShop -= _ToShop ? quantity : -quantity;
                batch.StockInStoreroom -= _ToShop ? -quantity : quantity;
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), CLocale.GetTextByName("ITEM_STOCK", "Item Stock")), this);
                return;
            }

            IsStockChanged = true;
            fldQuantity._Value = 0;
            GridBatches.RefreshCurrentPage(true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            VMItemStock batch = GetActiveBatch();
            if (batch == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SELECT_BATCH", "Please select a stock batch."), this);
                return;
            }

            ItemStock = batch;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The owner hears of a picked batch or of moved stock once the window closes, whether it
        /// was shown modal or not.
        /// </summary>
        private void ItemStockBatches_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ItemStock != null || IsStockChanged)
            {
                OnOKDialog?.Invoke();
            }
        }
    }
}

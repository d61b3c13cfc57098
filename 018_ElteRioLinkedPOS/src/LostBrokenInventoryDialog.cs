using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Books a quantity of one stock batch of an item as lost or broken. The stock and the
    /// accounts are written by SaveLostBrokenInventory; the dialog returns OK once saved.
    /// </summary>
    public partial class LostBrokenInventoryDialog : ThemedForm
    {
        public VMItem _Item { get; set; }

        public VMItemStock _ItemStock { get; set; }

        public LostBrokenInventoryDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void LostBrokenInventoryDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("LOST_BROKEN_INVENTORY", "Lost / Broken Inventory");
            lblHeading.Text = Text;

            fldItemName._ReadOnly = true;
            fldBatch._ReadOnly = true;
            fldStockAvailable._ReadOnly = true;
            fldStockAvailable._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldStockAvailable._DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity;
            fldLostBrokenQuantity._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldLostBrokenQuantity._DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity;

            if (_Item != null)
            {
                fldItemName._Value = string.Format("{0} - {1}", _Item.ItemCode, _Item.ItemName);
            }
            if (_ItemStock != null)
            {
                fldBatch._Value = string.Format("{0} {1}", _ItemStock.StockReferenceNumber, _ItemStock.BatchInformation).Trim();
                fldStockAvailable._MaximumValue = decimal.MaxValue;
                fldStockAvailable._Value = _ItemStock.StockAvailable;
                fldLostBrokenQuantity._MaximumValue = _ItemStock.StockAvailable;
            }
            ActiveControl = fldLostBrokenQuantity;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_Item == null || _ItemStock == null)
            {
                return;
            }

            decimal quantity = fldLostBrokenQuantity._Value;
            if (quantity <= 0 || quantity > _ItemStock.StockAvailable)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_QUANTITY_RANGE", "{0} must be greater than 0 and not more than {1}."), fldLostBrokenQuantity._LabelDisplayText, _ItemStock.StockAvailable), this);
                fldLostBrokenQuantity.Focus();
                return;
            }

            enReturnCode rc = CClientContext.Current.LinkedPOS.SaveLostBrokenInventory(_Item, _ItemStock, quantity);
            if (rc != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(rc.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rc]), this);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Uploads chosen items to the web shop as products through the Shopify integration, and keeps
    /// each product the shop returns. Items that fail are named at the end; the rest go on.
    /// </summary>
    public partial class ShopifyProductSyncDialog : ThemedForm
    {
        public ShopifyProductSyncDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ShopifyProductSyncDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("UPLOAD_PRODUCTS", "Upload Products");
            lblHeading.Text = Text;
            lstItems.DisplayMember = "ItemName";
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            using (AllItemsLookupDialog dlg = new AllItemsLookupDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || string.IsNullOrWhiteSpace(dlg.ItemId))
                {
                    return;
                }

                foreach (VMItem listed in lstItems.Items)
                {
                    if (string.Compare(listed.ItemIdPK, dlg.ItemId, true) == 0)
                    {
                        return;
                    }
                }

                VMItem item = null;
                if (CClientContext.Current.LinkedPOS.GetItem(dlg.ItemId, ref item) == enReturnCode.Success && item != null)
                {
                    lstItems.Items.Add(item);
                }
            }
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            for (int i = lstItems.SelectedIndices.Count - 1; i >= 0; i--)
            {
                lstItems.Items.RemoveAt(lstItems.SelectedIndices[i]);
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            CShopify shopify = CIntegrationManager.INSTANCE.Shopify;
            if (shopify == null || !shopify.Enabled)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SHOPIFY_NOT_ENABLED", "Shopify integration is not enabled."), this);
                return;
            }
            if (lstItems.Items.Count == 0)
            {
                return;
            }

            List<string> failed = new List<string>();
            int uploaded = 0;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            try
            {
                foreach (VMItem item in lstItems.Items.Cast<VMItem>().ToList())
                {
                    try
                    {
                        Product product = shopify.UploadProduct(item);
                        if (product != null)
                        {
                            CClientContext.Current.LinkedPOS.SaveUpdateShopifyProduct(product);
                            lstItems.Items.Remove(item);
                            uploaded++;
                        }
                        else
                        {
                            failed.Add(item.ItemName);
                        }
                    }
                    catch (Exception ex)
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                        failed.Add(item.ItemName);
                    }
                }
            }
            finally
            {
                WaitDialog.HideWaitDialog();
            }

            if (failed.Count > 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_UPLOAD_PRODUCTS_FAILED", "{0} uploaded. These could not be uploaded: {1}"), uploaded, string.Join(", ", failed)), this);
            }
            else
            {
                Msg.Info(string.Format(CLocale.GetTextByName("INFO_PRODUCTS_UPLOADED", "{0} uploaded."), uploaded), this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}

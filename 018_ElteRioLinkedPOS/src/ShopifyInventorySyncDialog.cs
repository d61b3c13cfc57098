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
    /// Lists the web-shop product variants with the stock available here, and uploads those stock
    /// levels to the shop through the Shopify integration, one variant at a time.
    /// </summary>
    public partial class ShopifyInventorySyncDialog : ThemedForm
    {
        private DataTable m_Inventory = null;

        public ShopifyInventorySyncDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ShopifyInventorySyncDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("UPLOAD_INVENTORY", "Upload Inventory");
            lblHeading.Text = Text;

            enReturnCode ret = CClientContext.Current.LinkedPOS.GetShopifyProcuctVariantsList(false, null, ref m_Inventory);
            if (ret != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(ret.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]), this);
            }
            dgvInventory.DataSource = m_Inventory;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            CShopify shopify = CIntegrationManager.INSTANCE.Shopify;
            if (shopify == null || !shopify.Enabled)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SHOPIFY_NOT_ENABLED", "Shopify integration is not enabled."), this);
                return;
            }
            if (m_Inventory == null || m_Inventory.Rows.Count == 0)
            {
                return;
            }

            int uploaded = 0;
            List<string> failed = new List<string>();
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            try
            {
                foreach (DataRow row in m_Inventory.Rows)
                {
                    // Variants with no stock figure have nothing to upload.
                    if (!m_Inventory.Columns.Contains("StockAvailable") || row["StockAvailable"] == DBNull.Value)
                    {
                        continue;
                    }
                    try
                    {
                        if (shopify.UpdateInventory(row) != null)
                        {
                            uploaded++;
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                    }
                    failed.Add(m_Inventory.Columns.Contains("ItemName") ? Convert.ToString(row["ItemName"]) : Convert.ToString(row[0]));
                }
            }
            finally
            {
                WaitDialog.HideWaitDialog();
            }

            if (failed.Count > 0)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_UPLOAD_INVENTORY_FAILED", "{0} uploaded. These could not be uploaded: {1}"), uploaded, string.Join(", ", failed)), this);
            }
            else
            {
                Msg.Info(string.Format(CLocale.GetTextByName("INFO_INVENTORY_UPLOADED", "{0} uploaded."), uploaded), this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}

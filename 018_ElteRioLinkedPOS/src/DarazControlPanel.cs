/*
 * Hosts five paged grids for orders, customers, products, inventory (one row per product variant)
 * and locations. Each grid's load, page and filter callbacks share one filter method per grid,
 * which asks CClientContext.Current.LinkedPOS for a single page of ShopifySharp records and turns
 * the returned list into a DataTable. Load and page requests reuse that path with no filters, and
 * load always asks for page 1. The online buttons start a background pull through
 * CIntegrationManager.INSTANCE while a wait dialog is shown, and two toolbar buttons open sync
 * dialogs. The inventory path also matches each row to a local item by barcode and adds its code,
 * name and stock.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ShopifySharp;
using ShopifySharp.Filters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class DarazControlPanel : UserControl
    {
        /// <summary>
        /// Toolbar buttons created in code, since the designer does not declare them; the first
        /// goes on the products grid and opens the product sync dialog.
        /// </summary>
        private ToolStripButton m_ButtonUploadProduct;
        private ToolStripButton m_ButtonUploadInventory;

        public DarazControlPanel()
        {
            // Must run first: it creates GridProducts and GridInventory, whose MainToolbar the
            // buttons below are inserted into, and before it those fields are null.
            InitializeComponent();

            m_ButtonUploadProduct = new ToolStripButton();
            {
                m_ButtonUploadProduct.AutoSize = false;
                m_ButtonUploadProduct.DisplayStyle = ToolStripItemDisplayStyle.Image;
                m_ButtonUploadProduct.ImageScaling = ToolStripItemImageScaling.None;
                m_ButtonUploadProduct.Image = Properties.Resources.upload_inventory_24x24;
                m_ButtonUploadProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
                m_ButtonUploadProduct.Name = "ButtonUploadProduct";
                m_ButtonUploadProduct.Size = new System.Drawing.Size(36, 28);
                m_ButtonUploadProduct.Text = CLocale.GetTextByName("UPLOAD_PRODUCT", "Upload Product");
                // Index 4 places the button after the first four existing toolbar items;
                // ToolStripItemCollection.Insert throws ArgumentOutOfRangeException if the toolbar
                // holds fewer than four.
                GridProducts.MainToolbar.Items.Insert(4, m_ButtonUploadProduct);
                m_ButtonUploadProduct.Click += GridProducts__OnButtonUploadProductClicked;
            }

            m_ButtonUploadInventory = new ToolStripButton();
            {
                m_ButtonUploadInventory.AutoSize = false;
                m_ButtonUploadInventory.DisplayStyle = ToolStripItemDisplayStyle.Image;
                m_ButtonUploadInventory.ImageScaling = ToolStripItemImageScaling.None;
                m_ButtonUploadInventory.Image = Properties.Resources.upload_inventory_24x24;
                m_ButtonUploadInventory.ImageTransparentColor = System.Drawing.Color.Magenta;
                m_ButtonUploadInventory.Name = "ButtonUploadInventory";
                m_ButtonUploadInventory.Size = new System.Drawing.Size(36, 28);
                m_ButtonUploadInventory.Text = CLocale.GetTextByName("UPLOAD_INVENTORY", "Upload Inventory");
                // Same index-4 placement on the inventory grid's toolbar, whose online button the
                // designer hides.
                GridInventory.MainToolbar.Items.Insert(4, m_ButtonUploadInventory);
                m_ButtonUploadInventory.Click += GridInventory__OnButtonUploadInventoryClicked;
            }
        }

        /// <summary>
        /// Empty, but the designer subscribes it to Load, so removing it means removing that
        /// subscription as well.
        /// </summary>
        private void DarazControlPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gated on and calling CIntegrationManager.INSTANCE.Daraz, while the other online buttons
        /// use the Shopify integration; returns without showing anything when that integration is
        /// null or disabled. The row argument is not read.
        /// </summary>
        private void GridOrders__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Daraz == null || !CIntegrationManager.INSTANCE.Daraz.Enabled)
                return;

            // The pull runs on a thread-pool task so the UI thread can show the wait dialog;
            // exceptions are logged and swallowed, and finally hides the dialog whether the pull
            // succeeded or not.
            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Daraz.GetOrders();
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            // Shown after the task has been started; title and message both use the same localized
            // text.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // The refresh is marshalled to the UI thread through the parent form, and any
            // exception it throws is discarded.
            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try { GridOrders.RefreshCurrentPage(); }
                catch { }
            });
        }

        /// <summary>
        /// Initial load is the unfiltered request for page 1, routed through the filter handler so
        /// all three grid callbacks share one fetch path.
        /// </summary>
        private void GridOrders__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridOrders__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Page changes pass null filters, so the fetch for the requested page is made without any
        /// filter.
        /// </summary>
        private void GridOrders__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridOrders__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Filters are converted with Transform only when present, and null means no filtering. The
        /// fetch writes totalPages back through ref. dataSource is replaced only when at least one
        /// order comes back; on a null or empty list the grid keeps the table it passed in.
        /// </summary>
        private void GridOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<Order> shopifyOrders = null;
            CClientContext.Current.LinkedPOS.GetShopifyOrdersList(ref shopifyOrders, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridOrders._RecordsPerPage, includeImages, ref totalPages);
            if (shopifyOrders?.Count > 0)
            {
                // ToDataTable(true) produces columns whose names the designer's DataPropertyName
                // values, such as OrderNumber and CurrentTotalPrice, bind to.
                dataSource = shopifyOrders.ToDataTable(true);
            }
        }

        /// <summary>
        /// Rows that fail IsValid are ignored. The row is injected into a new Order only to recover
        /// its Id; order.Id.Value throws InvalidOperationException if the row carried no Id.
        /// </summary>
        private void GridOrders__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (!_RowData.IsValid())
                return;

            var order = CValueIjector.InjectFrom<Order>(new Order(), _RowData);

            // Modal to the parent form; using disposes the dialog once it closes.
            using (var dialog = new ShopifyOrderDetailsDialog() { _ShopifyOrderId = order.Id.Value })
            {
                dialog.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Same background-pull, wait-dialog and refresh sequence as the orders button, gated on
        /// and calling the Shopify integration.
        /// </summary>
        private void GridCustomers__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Shopify == null || !CIntegrationManager.INSTANCE.Shopify.Enabled)
                return;

            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetCustomers();
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try { GridCustomers.RefreshCurrentPage(); }
                catch { }
            });
        }

        private void GridCustomers__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridCustomers__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridCustomers__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridCustomers__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridCustomers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<Customer> shopifyCustomers = null;
            CClientContext.Current.LinkedPOS.GetShopifyCustomersList(ref shopifyCustomers, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridCustomers._RecordsPerPage, includeImages, ref totalPages);
            // Unlike the other grids, any non-null list replaces dataSource, so an empty result
            // yields an empty table instead of keeping the previous one.
            if (shopifyCustomers != null)
            {
                dataSource = shopifyCustomers.ToDataTable(true);
            }
        }

        /// <summary>
        /// Same background-pull pattern, fetching products through the Shopify integration.
        /// </summary>
        private void GridProducts__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Shopify == null || !CIntegrationManager.INSTANCE.Shopify.Enabled)
                return;

            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetProducts();
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try { GridProducts.RefreshCurrentPage(); }
                catch { }
            });
        }

        /// <summary>
        /// Opens the product sync dialog modally; this handler does not refresh the grid after the
        /// dialog closes.
        /// </summary>
        private void GridProducts__OnButtonUploadProductClicked(object sender, EventArgs e)
        {
            using (var dialog = new ShopifyProductSyncDialog())
            {
                dialog.ShowDialog(FindForm());
            }
        }

        private void GridProducts__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridProducts__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridProducts__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridProducts__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridProducts__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<Product> shopifyProducts = null;
            CClientContext.Current.LinkedPOS.GetShopifyProcuctsList(ref shopifyProducts, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridProducts._RecordsPerPage, includeImages, ref totalPages);
            // An empty or null result leaves dataSource as the grid supplied it.
            if (shopifyProducts?.Count > 0)
            {
                dataSource = shopifyProducts.ToDataTable(true);
            }
        }

        /// <summary>
        /// Opens the inventory sync dialog modally, with no grid refresh afterwards.
        /// </summary>
        private void GridInventory__OnButtonUploadInventoryClicked(object sender, EventArgs e)
        {
            using (var dialog = new ShopifyInventorySyncDialog())
            {
                dialog.ShowDialog(FindForm());
            }
        }

        private void GridInventory__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridInventory__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridInventory__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridInventory__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Fetches a page of product variants, then adds local item data to each row. The
        /// designer's ItemCode, ItemName and StockAvailable columns have no source in the variant
        /// data and are filled only here.
        /// </summary>
        private void GridInventory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<ProductVariant> shopifyProductVariants = null;
            CClientContext.Current.LinkedPOS.GetShopifyProcuctVariantsList(ref shopifyProductVariants, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridInventory._RecordsPerPage, includeImages, ref totalPages);
            if (shopifyProductVariants?.Count > 0)
            {
                dataSource = shopifyProductVariants.ToDataTable(true);
            }

            // Enrichment runs on whatever table is present, including one the grid passed in when
            // the fetch returned nothing.
            if (dataSource?.Rows.Count > 0)
            {
                // The Contains checks let a table that already has these columns pass through
                // again; adding a column name twice would throw DuplicateNameException.
                if (!dataSource.Columns.Contains("ItemCode"))
                {
                    dataSource.Columns.Add("ItemCode");
                }

                if (!dataSource.Columns.Contains("ItemName"))
                {
                    dataSource.Columns.Add("ItemName");
                }

                if (!dataSource.Columns.Contains("StockAvailable"))
                {
                    // Typed as decimal so the grid's Number column with format "0" receives
                    // numeric values; the other two default to string.
                    dataSource.Columns.Add("StockAvailable", typeof(decimal));
                }

                // Calling AcceptChanges before and after the row edits leaves every row in the
                // Unchanged state, so the added values do not show as pending edits.
                dataSource.AcceptChanges();

                var sku = string.Empty;
                VMItem linkedposItem = null, tempItem = null;

                foreach (DataRow row in dataSource.Rows)
                {
                    // The variant's barcode is the key into the local code cache; rows with a
                    // blank barcode or no cached match keep DBNull in all three added columns.
                    sku = row["Barcode"] as string;
                    if (!string.IsNullOrWhiteSpace(sku) && CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.ContainsKey(sku))
                    {
                        linkedposItem = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode[sku];

                        row["ItemCode"] = linkedposItem.ItemCode;
                        row["ItemName"] = linkedposItem.ItemName;
                        // Stock starts at zero so a matched row always shows a number. For
                        // example, a stock lookup giving StockAvailable null shows 0, and one
                        // giving 12.5 shows 12.5.
                        row["StockAvailable"] = 0.0M;

                        // One stock lookup for each matched row, made for the current user's
                        // office and the item's primary key.
                        CClientContext.Current.LinkedPOS.GetItemStock(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, linkedposItem.ItemIdPK, ref tempItem);
                        if (tempItem != null)
                        {
                            row["StockAvailable"] = tempItem.StockAvailable.HasValue ? tempItem.StockAvailable.Value : 0M;
                        }
                    }
                }

                dataSource.AcceptChanges();
            }
        }

        /// <summary>
        /// Same background-pull pattern, fetching locations through the Shopify integration.
        /// </summary>
        private void GridLocations__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Shopify == null || !CIntegrationManager.INSTANCE.Shopify.Enabled)
                return;

            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetLocations();
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            CUtility.InvokeUIMethod(FindForm(), () =>
            {
                try { GridLocations.RefreshCurrentPage(); }
                catch { }
            });
        }

        /// <summary>
        /// Page 1 with no filters, as for the other grids.
        /// </summary>
        private void GridLocations__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridLocations__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridLocations__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridLocations__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Locations follow the orders rule: dataSource is replaced only when at least one location
        /// comes back.
        /// </summary>
        private void GridLocations__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<Location> shopifyLocations = null;
            CClientContext.Current.LinkedPOS.GetShopifyLocationsList(ref shopifyLocations, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridLocations._RecordsPerPage, includeImages, ref totalPages);
            if (shopifyLocations?.Count > 0)
            {
                dataSource = shopifyLocations.ToDataTable(true);
            }
        }
    }
}

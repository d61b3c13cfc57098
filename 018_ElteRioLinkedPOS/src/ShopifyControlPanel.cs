/*
 * Shows Shopify orders, customers, products, inventory variants and locations in five paged grids
 * on a left-aligned tab control. Each grid pulls one page at a time through the LinkedPOS client
 * context. It passes the page number, the grid's page size and any filters, then turns the
 * returned list into a DataTable. The online buttons run the integration's fetch for that entity
 * on a background task behind a wait dialog, then refresh the grid's current page. The inventory
 * grid also matches each variant to a local item by barcode to show item code, name and stock. The
 * products and inventory toolbars gain upload buttons that open sync dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ShopifySharp;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Hosts a heading and the tab control; data access goes through
    /// CClientContext.Current.LinkedPOS and CIntegrationManager.INSTANCE.Shopify, and the fields
    /// hold only controls.
    /// </summary>
    public class ShopifyControlPanel : UserControl
    {
        /// <summary>
        /// Created in code rather than by the designer, so it does not appear in
        /// InitializeComponent and is set up only in the constructor.
        /// </summary>
        private ToolStripButton m_ButtonUploadProduct;
        private ToolStripButton m_ButtonUploadInventory;

        /// <summary>
        /// Dispose releases this only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControlEx ctrlTab;
        private TabPage tabOrders;
        private TabPage tabCustomers;
        private PanelEx pnlTabOrders;
        private PanelEx pnlTabCustomers;
        private GridViewPaged GridCustomers;
        private GridViewPaged GridOrders;
        private Heading1 lblHeading;
        private TabPage tabProducts;
        private TabPage tabInventory;
        private PanelEx pnlTabProducts;
        private GridViewPaged GridProducts;
        private PanelEx pnlTabInventory;
        private GridViewPaged GridInventory;
        private TabPage tabLocations;
        private PanelEx pnlTabLocations;
        private GridViewPaged GridLocations;

        public ShopifyControlPanel()
        {
            // Must run first: GridProducts and GridInventory are created here, and the lines below
            // reach into their toolbars.
            InitializeComponent();

            m_ButtonUploadProduct = new ToolStripButton();
            m_ButtonUploadProduct.AutoSize = false;
            m_ButtonUploadProduct.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ButtonUploadProduct.ImageScaling = ToolStripItemImageScaling.None;
            m_ButtonUploadProduct.Image = LinkedPOS.Properties.Resources.upload_inventory_24x24;
            m_ButtonUploadProduct.ImageTransparentColor = Color.Magenta;
            m_ButtonUploadProduct.Name = "ButtonUploadProduct";
            m_ButtonUploadProduct.Size = new System.Drawing.Size(36, 28);
            m_ButtonUploadProduct.Text = CLocale.GetTextByName("UPLOAD_PRODUCT", "Upload Product");
            // Index 4 places the button after the toolbar's first four items;
            // ToolStripItemCollection.Insert throws if the toolbar holds fewer than four.
            GridProducts.MainToolbar.Items.Insert(4, m_ButtonUploadProduct);
            // The handler opens the product sync dialog and does not look at the grid's selected
            // row.
            m_ButtonUploadProduct.Click += GridProducts__OnButtonUploadProductClicked;

            m_ButtonUploadInventory = new ToolStripButton();
            m_ButtonUploadInventory.AutoSize = false;
            m_ButtonUploadInventory.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_ButtonUploadInventory.ImageScaling = ToolStripItemImageScaling.None;
            m_ButtonUploadInventory.Image = LinkedPOS.Properties.Resources.upload_inventory_24x24;
            m_ButtonUploadInventory.ImageTransparentColor = Color.Magenta;
            m_ButtonUploadInventory.Name = "ButtonUploadInventory";
            m_ButtonUploadInventory.Size = new System.Drawing.Size(36, 28);
            m_ButtonUploadInventory.Text = CLocale.GetTextByName("UPLOAD_INVENTORY", "Upload Inventory");
            // Same position as the product button, but on the inventory toolbar, where the
            // designer also hides the online button.
            GridInventory.MainToolbar.Items.Insert(4, m_ButtonUploadInventory);
            m_ButtonUploadInventory.Click += GridInventory__OnButtonUploadInventoryClicked;
        }

        private void ShopifyControlPanel_Load(object sender, EventArgs e)
        {
        }

        #region Events - Orders

        /// <summary>
        /// Bound to the orders grid's online button. The row argument is not used; GetOrders is
        /// called with no reference to the clicked row.
        /// </summary>
        void GridOrders__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            // Without a configured and enabled Shopify integration the click does nothing: no
            // task, no dialog, no refresh.
            if (CIntegrationManager.INSTANCE.Shopify == null || !(CIntegrationManager.INSTANCE.Shopify.Enabled))
            {
                return;
            }

            // GetOrders runs off the UI thread; nothing awaits this task, so its exceptions are
            // logged here rather than rethrown.
            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetOrders();
                }
                catch (Exception exc)
                {
                    CLoggingHelper.INSTANCE.Write(exc);
                }
                finally
                {
                    // In finally so the wait dialog is dismissed whether the fetch completes or
                    // throws.
                    WaitDialog.HideWaitDialog();
                }
            });

            // The caption and the message use the same localized text.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            // Marshals the refresh onto the form's UI thread; any refresh error is swallowed and
            // never reaches the click handler.
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                try
                {
                    GridOrders.RefreshCurrentPage();
                }
                catch
                {

                }
            }));
        }

        /// <summary>
        /// The first load always asks for page 1 with no filters.
        /// </summary>
        private void GridOrders__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridOrders__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Paging without filters goes through the same query path as a filtered request.
        /// </summary>
        private void GridOrders__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridOrders__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Shared path for load, paging and filtering: the service fills shopifyOrders and
        /// totalPages by reference. When the list comes back null or empty, dataSource is left as
        /// the grid passed it.
        /// </summary>
        private void GridOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<Order> shopifyOrders = null;
            // Filters are converted with Transform only when present; null is passed through for
            // no filtering.
            CClientContext.Current.LinkedPOS.GetShopifyOrdersList(ref shopifyOrders, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridOrders._RecordsPerPage, includeImages, ref totalPages);

            if (shopifyOrders?.Count > 0)
            {
                dataSource = shopifyOrders.ToDataTable(true);
            }
        }

        /// <summary>
        /// Rebuilds an Order from the clicked row's values and opens its details by Id.
        /// </summary>
        private void GridOrders__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // Rows that fail IsValid open nothing.
            if (!_RowData.IsValid())
            {
                return;
            }

            // InjectFrom copies the row's values onto a fresh Order, so the Id must be among the
            // row's columns for the dialog below.
            Order shopifyOrder = new Order().InjectFrom<Order>(_RowData);

            // Casting the nullable Id throws if the row supplied none; the dialog is modal to the
            // owning form and disposed by the using block.
            using (ShopifyOrderDetailsDialog dlg = new ShopifyOrderDetailsDialog
            {
                _ShopifyOrderId = (long)shopifyOrder.Id
            })
                dlg.ShowDialog(this.FindForm());
        }

        #endregion

        #region Events - Customers

        /// <summary>
        /// Same flow as the orders online button, running GetCustomers and refreshing the customers
        /// grid.
        /// </summary>
        void GridCustomers__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Shopify == null || !(CIntegrationManager.INSTANCE.Shopify.Enabled))
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetCustomers();
                }
                catch (Exception exc)
                {
                    CLoggingHelper.INSTANCE.Write(exc);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                try
                {
                    GridCustomers.RefreshCurrentPage();
                }
                catch
                {

                }
            }));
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

            // Unlike the other grids, this checks only for null, so an empty customer list still
            // replaces dataSource with a table built from it.
            if (shopifyCustomers != null)
            {
                dataSource = shopifyCustomers.ToDataTable(true);
            }
        }

        #endregion

        #region Events - Products

        /// <summary>
        /// Same flow as the orders online button, running GetProducts and refreshing the products
        /// grid.
        /// </summary>
        void GridProducts__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Shopify == null || !(CIntegrationManager.INSTANCE.Shopify.Enabled))
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetProducts();
                }
                catch (Exception exc)
                {
                    CLoggingHelper.INSTANCE.Write(exc);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                try
                {
                    GridProducts.RefreshCurrentPage();
                }
                catch
                {

                }
            }));
        }

        /// <summary>
        /// Opens the product sync dialog modally; the products grid is not refreshed when it
        /// closes.
        /// </summary>
        void GridProducts__OnButtonUploadProductClicked(object sender, EventArgs e)
        {
            using (ShopifyProductSyncDialog dlg = new ShopifyProductSyncDialog())
            {
                dlg.ShowDialog(this.FindForm());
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
            // Same paging and filter pass-through as orders; dataSource is replaced only for a
            // non-empty product list.
            CClientContext.Current.LinkedPOS.GetShopifyProcuctsList(ref shopifyProducts, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridProducts._RecordsPerPage, includeImages, ref totalPages);

            if (shopifyProducts?.Count > 0)
            {
                dataSource = shopifyProducts.ToDataTable(true);
            }
        }

        #endregion

        #region Events - Inventory

        /// <summary>
        /// Opens the inventory sync dialog modally over the owning form; the grid is not refreshed
        /// afterwards.
        /// </summary>
        void GridInventory__OnButtonUploadInventoryClicked(object sender, EventArgs e)
        {
            using (ShopifyInventorySyncDialog dlg = new ShopifyInventorySyncDialog())
            {
                dlg.ShowDialog(this.FindForm());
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
        /// Loads a page of variants, then adds local item code, name and stock to each row.
        /// </summary>
        private void GridInventory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<ProductVariant> shopifyVariants = null;
            CClientContext.Current.LinkedPOS.GetShopifyProcuctVariantsList(ref shopifyVariants, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridInventory._RecordsPerPage, includeImages, ref totalPages);

            if (shopifyVariants?.Count > 0)
            {
                dataSource = shopifyVariants.ToDataTable(true);
            }

            // Works on whatever table dataSource holds. When no variants come back, the table the
            // grid passed in is enriched instead, as long as it has rows.
            if (dataSource?.Rows.Count > 0)
            {
                // Columns are added only if missing, so a table that already went through this
                // method keeps its columns and has them refilled.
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
                    // Typed as decimal so it holds the 0.0M default and the stock values set
                    // below.
                    dataSource.Columns.Add("StockAvailable", typeof(decimal));
                }

                // Commits the added columns before the rows are edited.
                dataSource.AcceptChanges();

                string barCode = "";
                VMItem item = null;
                VMItem itemStock = null;

                // Requires a Barcode column. A row whose barcode is null, blank or not in the
                // sellable items cache keeps DBNull in the three added columns.
                foreach (DataRow row in dataSource.Rows)
                {
                    barCode = row["Barcode"] as string;

                    // The ContainsKey check guards the indexer below, which would throw on a code
                    // missing from the dictionary.
                    if (!string.IsNullOrWhiteSpace(barCode) && CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.ContainsKey(barCode))
                    {
                        item = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode[barCode];
                        row["ItemCode"] = item.ItemCode;
                        row["ItemName"] = item.ItemName;
                        // Shown when no stock record comes back.
                        row["StockAvailable"] = 0.0M;

                        // One stock lookup per matched row, for the current user's office and the
                        // item's key.
                        CClientContext.Current.LinkedPOS.GetItemStock(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, item.ItemIdPK, ref itemStock);

                        if (itemStock != null)
                        {
                            // A record with a stock value of 12 shows 12; one with no value shows
                            // 0.
                            row["StockAvailable"] = itemStock.StockAvailable.HasValue ? itemStock.StockAvailable.Value : 0;
                        }
                    }
                }

                // Marks the filled values as accepted, so the table has no pending row changes.
                dataSource.AcceptChanges();
            }
        }

        #endregion

        #region Events - Locations

        /// <summary>
        /// Same flow as the orders online button, running GetLocations and refreshing the locations
        /// grid.
        /// </summary>
        void GridLocations__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CIntegrationManager.INSTANCE.Shopify == null || !(CIntegrationManager.INSTANCE.Shopify.Enabled))
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    CIntegrationManager.INSTANCE.Shopify.GetLocations();
                }
                catch (Exception exc)
                {
                    CLoggingHelper.INSTANCE.Write(exc);
                }
                finally
                {
                    WaitDialog.HideWaitDialog();
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            CUtility.InvokeUIMethod(this.FindForm(), new UIMethodDelegate(() =>
            {
                try
                {
                    GridLocations.RefreshCurrentPage();
                }
                catch
                {

                }
            }));
        }

        private void GridLocations__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            GridLocations__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridLocations__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            GridLocations__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridLocations__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<Location> shopifyLocations = null;
            // Same pattern as orders: filters pass through only when present, and dataSource is
            // replaced only for a non-empty list.
            CClientContext.Current.LinkedPOS.GetShopifyLocationsList(ref shopifyLocations, filtersList != null ? filtersList.Transform() : null, neededPageNumber, GridLocations._RecordsPerPage, includeImages, ref totalPages);

            if (shopifyLocations?.Count > 0)
            {
                dataSource = shopifyLocations.ToDataTable(true);
            }
        }

        #endregion

        #region Component Designer generated code

        // Do not make changes to code in this region. Use the designer.

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose and only if it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five tabs, each a panel holding one paged grid and its columns, and binds the
        /// grid events to the handlers above. Only the orders grid binds a view handler, and the
        /// inventory grid hides its online button and binds no online handler.
        /// </summary>
        private void InitializeComponent()
        {
            ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn14 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn15 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn16 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn17 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn18 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn19 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn20 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn21 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn22 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn23 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn24 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn25 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn26 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn27 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn28 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn29 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn30 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn31 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn32 = new ElteRio.Windows.CGridColumn();
            ElteRio.Windows.CGridColumn cGridColumn33 = new ElteRio.Windows.CGridColumn();
            this.ctrlTab = new ElteRio.Windows.TabControlEx();
            this.tabOrders = new System.Windows.Forms.TabPage();
            this.pnlTabOrders = new ElteRio.Windows.PanelEx();
            this.GridOrders = new ElteRio.Windows.GridViewPaged();
            this.tabCustomers = new System.Windows.Forms.TabPage();
            this.pnlTabCustomers = new ElteRio.Windows.PanelEx();
            this.GridCustomers = new ElteRio.Windows.GridViewPaged();
            this.tabProducts = new System.Windows.Forms.TabPage();
            this.pnlTabProducts = new ElteRio.Windows.PanelEx();
            this.GridProducts = new ElteRio.Windows.GridViewPaged();
            this.tabInventory = new System.Windows.Forms.TabPage();
            this.pnlTabInventory = new ElteRio.Windows.PanelEx();
            this.GridInventory = new ElteRio.Windows.GridViewPaged();
            this.tabLocations = new System.Windows.Forms.TabPage();
            this.pnlTabLocations = new ElteRio.Windows.PanelEx();
            this.GridLocations = new ElteRio.Windows.GridViewPaged();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.ctrlTab.SuspendLayout();
            this.tabOrders.SuspendLayout();
            this.pnlTabOrders.SuspendLayout();
            this.tabCustomers.SuspendLayout();
            this.pnlTabCustomers.SuspendLayout();
            this.tabProducts.SuspendLayout();
            this.pnlTabProducts.SuspendLayout();
            this.tabInventory.SuspendLayout();
            this.pnlTabInventory.SuspendLayout();
            this.tabLocations.SuspendLayout();
            this.pnlTabLocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTab
            // 
            this.ctrlTab._ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.ctrlTab._BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.ctrlTab.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.ctrlTab.Controls.Add(this.tabOrders);
            this.ctrlTab.Controls.Add(this.tabCustomers);
            this.ctrlTab.Controls.Add(this.tabProducts);
            this.ctrlTab.Controls.Add(this.tabInventory);
            this.ctrlTab.Controls.Add(this.tabLocations);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ctrlTab.ItemSize = new System.Drawing.Size(50, 100);
            this.ctrlTab.Location = new System.Drawing.Point(0, 32);
            this.ctrlTab.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTab.Multiline = true;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(800, 468);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabIndex = 0;
            // 
            // tabOrders
            // 
            this.tabOrders.Controls.Add(this.pnlTabOrders);
            this.tabOrders.Location = new System.Drawing.Point(104, 4);
            this.tabOrders.Margin = new System.Windows.Forms.Padding(0);
            this.tabOrders.Name = "tabOrders";
            this.tabOrders.Size = new System.Drawing.Size(692, 460);
            this.tabOrders.TabIndex = 0;
            this.tabOrders.Text = "ORDERS";
            this.tabOrders.UseVisualStyleBackColor = true;
            // 
            // pnlTabOrders
            // 
            this.pnlTabOrders.Controls.Add(this.GridOrders);
            this.pnlTabOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabOrders.Location = new System.Drawing.Point(0, 0);
            this.pnlTabOrders.Name = "pnlTabOrders";
            this.pnlTabOrders.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabOrders.Size = new System.Drawing.Size(692, 460);
            this.pnlTabOrders.TabIndex = 0;
            // 
            // GridOrders
            // 
            this.GridOrders._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn1._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn1._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "Number";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "SERIAL";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 80;
            cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn2._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn2._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn2._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "OrderNumber";
            cGridColumn2.DisplayFormat = "0";
            cGridColumn2.DisplayName = "ORDER_NUMBER";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn3._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn3._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn3._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "Name";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "NAME";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 200;
            cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn4._DecimalPlaces = 2;
            cGridColumn4._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn4._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn4._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn4.DataPropertyName = "CurrentTotalPrice";
            cGridColumn4.DisplayFormat = "0.00";
            cGridColumn4.DisplayName = "TOTAL";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn5._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn5._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn5._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn5.DataPropertyName = "CreatedAt";
            cGridColumn5.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn5.DisplayName = "CREATED_DATE";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn6._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn6._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn6._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn6.DataPropertyName = "UpdatedAt";
            cGridColumn6.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn6.DisplayName = "MODIFIED_DATE";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = true;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn7._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn7._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn7._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "CancelledAt";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "CANCELLED_DATE";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 100;
            cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn8._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn8._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn8._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "FinancialStatus";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "FINANCIAL_STATUS";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = true;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn9._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn9._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn9._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn9.DataPropertyName = "FulfillmentStatus";
            cGridColumn9.DisplayFormat = "";
            cGridColumn9.DisplayName = "FULFILLMENT_STATUS";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = true;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridOrders._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn1,
        cGridColumn2,
        cGridColumn3,
        cGridColumn4,
        cGridColumn5,
        cGridColumn6,
        cGridColumn7,
        cGridColumn8,
        cGridColumn9};
            this.GridOrders._HeadingText = "ORDERS";
            this.GridOrders._SelectedFilter = null;
            this.GridOrders._ShowDefaultImageButton = false;
            this.GridOrders._ShowDeleteButton = false;
            this.GridOrders._ShowEditButton = false;
            this.GridOrders._ShowNewButton = false;
            this.GridOrders._ShowOkButton = false;
            this.GridOrders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrders.IsActiveAcontrol = false;
            this.GridOrders.Location = new System.Drawing.Point(3, 3);
            this.GridOrders.Margin = new System.Windows.Forms.Padding(0);
            this.GridOrders.MinimumSize = new System.Drawing.Size(159, 196);
            this.GridOrders.Name = "GridOrders";
            this.GridOrders.Size = new System.Drawing.Size(686, 454);
            this.GridOrders.TabIndex = 2;
            this.GridOrders._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridOrders__OnGridViewLoad);
            this.GridOrders._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridOrders__OnPageDataNeeded);
            this.GridOrders._OnViewButtonClicked += new ElteRio.Windows.ViewButtonClicked(this.GridOrders__OnViewButtonClicked);
            this.GridOrders._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridOrders__OnOnlineButtonClicked);
            this.GridOrders._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridOrders__OnGridViewFilter);
            // 
            // tabCustomers
            // 
            this.tabCustomers.Controls.Add(this.pnlTabCustomers);
            this.tabCustomers.Location = new System.Drawing.Point(104, 4);
            this.tabCustomers.Margin = new System.Windows.Forms.Padding(0);
            this.tabCustomers.Name = "tabCustomers";
            this.tabCustomers.Size = new System.Drawing.Size(692, 460);
            this.tabCustomers.TabIndex = 1;
            this.tabCustomers.Text = "CUSTOMERS";
            this.tabCustomers.UseVisualStyleBackColor = true;
            // 
            // pnlTabCustomers
            // 
            this.pnlTabCustomers.Controls.Add(this.GridCustomers);
            this.pnlTabCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabCustomers.Location = new System.Drawing.Point(0, 0);
            this.pnlTabCustomers.Name = "pnlTabCustomers";
            this.pnlTabCustomers.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabCustomers.Size = new System.Drawing.Size(692, 460);
            this.pnlTabCustomers.TabIndex = 1;
            // 
            // GridCustomers
            // 
            this.GridCustomers._AllowMultipleRowSelection = false;
            cGridColumn10._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn10._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn10._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn10.DataPropertyName = "FirstName";
            cGridColumn10.DisplayFormat = "";
            cGridColumn10.DisplayName = "FIRST_NAME";
            cGridColumn10.DisplayOrder = 0;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = true;
            cGridColumn10.Width = 200;
            cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn11._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn11._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn11._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "LastName";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "LAST_NAME";
            cGridColumn11.DisplayOrder = 1;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = true;
            cGridColumn11.Width = 200;
            cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn12._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn12._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn12._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn12.DataPropertyName = "Phone";
            cGridColumn12.DisplayFormat = "";
            cGridColumn12.DisplayName = "PHONE";
            cGridColumn12.DisplayOrder = 2;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 100;
            cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn13._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn13._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn13._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn13.DataPropertyName = "Email";
            cGridColumn13.DisplayFormat = "";
            cGridColumn13.DisplayName = "EMAIL";
            cGridColumn13.DisplayOrder = 3;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 100;
            cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn14._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn14._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn14._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn14.AllowFilter = true;
            cGridColumn14.AllowSorting = true;
            cGridColumn14.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn14.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn14.DataPropertyName = "State";
            cGridColumn14.DisplayFormat = "";
            cGridColumn14.DisplayName = "STATE";
            cGridColumn14.DisplayOrder = 4;
            cGridColumn14.Expression = "";
            cGridColumn14.ReadOnly = true;
            cGridColumn14.Visible = true;
            cGridColumn14.Width = 100;
            cGridColumn14.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridCustomers._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn10,
        cGridColumn11,
        cGridColumn12,
        cGridColumn13,
        cGridColumn14};
            this.GridCustomers._HeadingText = "CUSTOMERS";
            this.GridCustomers._SelectedFilter = null;
            this.GridCustomers._ShowDefaultImageButton = false;
            this.GridCustomers._ShowDeleteButton = false;
            this.GridCustomers._ShowEditButton = false;
            this.GridCustomers._ShowNewButton = false;
            this.GridCustomers._ShowOkButton = false;
            this.GridCustomers._ShowViewButton = false;
            this.GridCustomers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCustomers.IsActiveAcontrol = false;
            this.GridCustomers.Location = new System.Drawing.Point(3, 3);
            this.GridCustomers.Margin = new System.Windows.Forms.Padding(0);
            this.GridCustomers.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridCustomers.Name = "GridCustomers";
            this.GridCustomers.Size = new System.Drawing.Size(686, 454);
            this.GridCustomers.TabIndex = 1;
            this.GridCustomers._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridCustomers__OnGridViewLoad);
            this.GridCustomers._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridCustomers__OnPageDataNeeded);
            this.GridCustomers._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridCustomers__OnOnlineButtonClicked);
            this.GridCustomers._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridCustomers__OnGridViewFilter);
            // 
            // tabProducts
            // 
            this.tabProducts.Controls.Add(this.pnlTabProducts);
            this.tabProducts.Location = new System.Drawing.Point(104, 4);
            this.tabProducts.Name = "tabProducts";
            this.tabProducts.Size = new System.Drawing.Size(692, 460);
            this.tabProducts.TabIndex = 2;
            this.tabProducts.Text = "PRODUCTS";
            this.tabProducts.UseVisualStyleBackColor = true;
            // 
            // pnlTabProducts
            // 
            this.pnlTabProducts.Controls.Add(this.GridProducts);
            this.pnlTabProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabProducts.Location = new System.Drawing.Point(0, 0);
            this.pnlTabProducts.Name = "pnlTabProducts";
            this.pnlTabProducts.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabProducts.Size = new System.Drawing.Size(692, 460);
            this.pnlTabProducts.TabIndex = 2;
            // 
            // GridProducts
            // 
            this.GridProducts._AllowMultipleRowSelection = false;
            cGridColumn15._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn15._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn15._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn15.AllowFilter = true;
            cGridColumn15.AllowSorting = true;
            cGridColumn15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn15.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn15.DataPropertyName = "Title";
            cGridColumn15.DisplayFormat = "";
            cGridColumn15.DisplayName = "NAME";
            cGridColumn15.DisplayOrder = 0;
            cGridColumn15.Expression = "";
            cGridColumn15.ReadOnly = true;
            cGridColumn15.Visible = true;
            cGridColumn15.Width = 200;
            cGridColumn15.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn16._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn16._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn16._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn16.AllowFilter = true;
            cGridColumn16.AllowSorting = true;
            cGridColumn16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn16.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn16.DataPropertyName = "ProductType";
            cGridColumn16.DisplayFormat = "";
            cGridColumn16.DisplayName = "PRODUCT_TYPE";
            cGridColumn16.DisplayOrder = 1;
            cGridColumn16.Expression = "";
            cGridColumn16.ReadOnly = true;
            cGridColumn16.Visible = true;
            cGridColumn16.Width = 150;
            cGridColumn16.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn17._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn17._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn17._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn17.AllowFilter = true;
            cGridColumn17.AllowSorting = true;
            cGridColumn17.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn17.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn17.DataPropertyName = "CreatedAt";
            cGridColumn17.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn17.DisplayName = "CREATED_DATE";
            cGridColumn17.DisplayOrder = 2;
            cGridColumn17.Expression = "";
            cGridColumn17.ReadOnly = true;
            cGridColumn17.Visible = true;
            cGridColumn17.Width = 100;
            cGridColumn17.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn18._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn18._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn18._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn18.AllowFilter = true;
            cGridColumn18.AllowSorting = true;
            cGridColumn18.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn18.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn18.DataPropertyName = "PublishedAt";
            cGridColumn18.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn18.DisplayName = "PUBLISHED_DATE";
            cGridColumn18.DisplayOrder = 3;
            cGridColumn18.Expression = "";
            cGridColumn18.ReadOnly = true;
            cGridColumn18.Visible = true;
            cGridColumn18.Width = 100;
            cGridColumn18.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn19._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn19._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn19._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn19.AllowFilter = true;
            cGridColumn19.AllowSorting = true;
            cGridColumn19.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn19.ContentType = ElteRio.Windows.enGridColumnContentType.DateTime;
            cGridColumn19.DataPropertyName = "ModifiedAt";
            cGridColumn19.DisplayFormat = "dddd, MMMM d, yyyy h:mm:ss tt";
            cGridColumn19.DisplayName = "MODIFIED_DATE";
            cGridColumn19.DisplayOrder = 4;
            cGridColumn19.Expression = "";
            cGridColumn19.ReadOnly = true;
            cGridColumn19.Visible = true;
            cGridColumn19.Width = 100;
            cGridColumn19.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn20._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn20._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn20._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn20.AllowFilter = true;
            cGridColumn20.AllowSorting = true;
            cGridColumn20.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn20.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn20.DataPropertyName = "Status";
            cGridColumn20.DisplayFormat = "";
            cGridColumn20.DisplayName = "STATUS";
            cGridColumn20.DisplayOrder = 5;
            cGridColumn20.Expression = "";
            cGridColumn20.ReadOnly = true;
            cGridColumn20.Visible = true;
            cGridColumn20.Width = 100;
            cGridColumn20.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridProducts._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn15,
        cGridColumn16,
        cGridColumn17,
        cGridColumn18,
        cGridColumn19,
        cGridColumn20};
            this.GridProducts._HeadingText = "PRODUCTS";
            this.GridProducts._SelectedFilter = null;
            this.GridProducts._ShowDefaultImageButton = false;
            this.GridProducts._ShowDeleteButton = false;
            this.GridProducts._ShowEditButton = false;
            this.GridProducts._ShowNewButton = false;
            this.GridProducts._ShowOkButton = false;
            this.GridProducts._ShowViewButton = false;
            this.GridProducts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridProducts.IsActiveAcontrol = false;
            this.GridProducts.Location = new System.Drawing.Point(3, 3);
            this.GridProducts.Margin = new System.Windows.Forms.Padding(0);
            this.GridProducts.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridProducts.Name = "GridProducts";
            this.GridProducts.Size = new System.Drawing.Size(686, 454);
            this.GridProducts.TabIndex = 1;
            this.GridProducts._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridProducts__OnGridViewLoad);
            this.GridProducts._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridProducts__OnPageDataNeeded);
            this.GridProducts._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridProducts__OnOnlineButtonClicked);
            this.GridProducts._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridProducts__OnGridViewFilter);
            // 
            // tabInventory
            // 
            this.tabInventory.Controls.Add(this.pnlTabInventory);
            this.tabInventory.Location = new System.Drawing.Point(104, 4);
            this.tabInventory.Name = "tabInventory";
            this.tabInventory.Size = new System.Drawing.Size(692, 460);
            this.tabInventory.TabIndex = 3;
            this.tabInventory.Text = "INVENTORY";
            this.tabInventory.UseVisualStyleBackColor = true;
            // 
            // pnlTabInventory
            // 
            this.pnlTabInventory.Controls.Add(this.GridInventory);
            this.pnlTabInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabInventory.Location = new System.Drawing.Point(0, 0);
            this.pnlTabInventory.Name = "pnlTabInventory";
            this.pnlTabInventory.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabInventory.Size = new System.Drawing.Size(692, 460);
            this.pnlTabInventory.TabIndex = 3;
            // 
            // GridInventory
            // 
            this.GridInventory._AllowMultipleRowSelection = false;
            cGridColumn21._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn21._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn21._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn21.AllowFilter = true;
            cGridColumn21.AllowSorting = true;
            cGridColumn21.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn21.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn21.DataPropertyName = "SKU";
            cGridColumn21.DisplayFormat = "";
            cGridColumn21.DisplayName = "SKU";
            cGridColumn21.DisplayOrder = 0;
            cGridColumn21.Expression = "";
            cGridColumn21.ReadOnly = true;
            cGridColumn21.Visible = true;
            cGridColumn21.Width = 125;
            cGridColumn21.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn22._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn22._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn22._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn22.AllowFilter = true;
            cGridColumn22.AllowSorting = true;
            cGridColumn22.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn22.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn22.DataPropertyName = "Barcode";
            cGridColumn22.DisplayFormat = "";
            cGridColumn22.DisplayName = "BARCODE";
            cGridColumn22.DisplayOrder = 1;
            cGridColumn22.Expression = "";
            cGridColumn22.ReadOnly = true;
            cGridColumn22.Visible = true;
            cGridColumn22.Width = 125;
            cGridColumn22.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn23._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn23._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn23._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn23.AllowFilter = true;
            cGridColumn23.AllowSorting = true;
            cGridColumn23.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn23.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn23.DataPropertyName = "Title";
            cGridColumn23.DisplayFormat = "";
            cGridColumn23.DisplayName = "NAME";
            cGridColumn23.DisplayOrder = 2;
            cGridColumn23.Expression = "";
            cGridColumn23.ReadOnly = true;
            cGridColumn23.Visible = true;
            cGridColumn23.Width = 200;
            cGridColumn23.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn24._DecimalPlaces = 2;
            cGridColumn24._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            cGridColumn24._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn24._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn24.AllowFilter = true;
            cGridColumn24.AllowSorting = true;
            cGridColumn24.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn24.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
            cGridColumn24.DataPropertyName = "Price";
            cGridColumn24.DisplayFormat = "0.00";
            cGridColumn24.DisplayName = "PRICE";
            cGridColumn24.DisplayOrder = 3;
            cGridColumn24.Expression = "";
            cGridColumn24.ReadOnly = true;
            cGridColumn24.Visible = true;
            cGridColumn24.Width = 100;
            cGridColumn24.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn25._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn25._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn25._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn25.AllowFilter = true;
            cGridColumn25.AllowSorting = true;
            cGridColumn25.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn25.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn25.DataPropertyName = "InventoryQuantity";
            cGridColumn25.DisplayFormat = "";
            cGridColumn25.DisplayName = "QUANTITY";
            cGridColumn25.DisplayOrder = 4;
            cGridColumn25.Expression = "";
            cGridColumn25.ReadOnly = true;
            cGridColumn25.Visible = true;
            cGridColumn25.Width = 100;
            cGridColumn25.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn26._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn26._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn26._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn26.AllowFilter = true;
            cGridColumn26.AllowSorting = true;
            cGridColumn26.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn26.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn26.DataPropertyName = "ItemCode";
            cGridColumn26.DisplayFormat = "";
            cGridColumn26.DisplayName = "COL_CODE";
            cGridColumn26.DisplayOrder = 5;
            cGridColumn26.Expression = "";
            cGridColumn26.ReadOnly = true;
            cGridColumn26.Visible = true;
            cGridColumn26.Width = 100;
            cGridColumn26.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn27._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn27._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn27._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn27.AllowFilter = true;
            cGridColumn27.AllowSorting = true;
            cGridColumn27.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn27.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn27.DataPropertyName = "ItemName";
            cGridColumn27.DisplayFormat = "";
            cGridColumn27.DisplayName = "COL_NAME";
            cGridColumn27.DisplayOrder = 6;
            cGridColumn27.Expression = "";
            cGridColumn27.ReadOnly = true;
            cGridColumn27.Visible = true;
            cGridColumn27.Width = 100;
            cGridColumn27.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn28._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn28._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn28._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn28.AllowFilter = true;
            cGridColumn28.AllowSorting = true;
            cGridColumn28.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn28.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
            cGridColumn28.DataPropertyName = "StockAvailable";
            cGridColumn28.DisplayFormat = "0";
            cGridColumn28.DisplayName = "COL_STOCK_AVAILABLE";
            cGridColumn28.DisplayOrder = 7;
            cGridColumn28.Expression = "";
            cGridColumn28.ReadOnly = true;
            cGridColumn28.Visible = true;
            cGridColumn28.Width = 100;
            cGridColumn28.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridInventory._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn21,
        cGridColumn22,
        cGridColumn23,
        cGridColumn24,
        cGridColumn25,
        cGridColumn26,
        cGridColumn27,
        cGridColumn28};
            this.GridInventory._HeadingText = "INVENTORY";
            this.GridInventory._SelectedFilter = null;
            this.GridInventory._ShowDefaultImageButton = false;
            this.GridInventory._ShowDeleteButton = false;
            this.GridInventory._ShowEditButton = false;
            this.GridInventory._ShowNewButton = false;
            this.GridInventory._ShowOkButton = false;
            this.GridInventory._ShowOnlineButton = false;
            this.GridInventory._ShowViewButton = false;
            this.GridInventory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInventory.IsActiveAcontrol = false;
            this.GridInventory.Location = new System.Drawing.Point(3, 3);
            this.GridInventory.Margin = new System.Windows.Forms.Padding(0);
            this.GridInventory.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridInventory.Name = "GridInventory";
            this.GridInventory.Size = new System.Drawing.Size(686, 454);
            this.GridInventory.TabIndex = 1;
            this.GridInventory._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridInventory__OnGridViewLoad);
            this.GridInventory._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridInventory__OnPageDataNeeded);
            this.GridInventory._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridInventory__OnGridViewFilter);
            // 
            // tabLocations
            // 
            this.tabLocations.Controls.Add(this.pnlTabLocations);
            this.tabLocations.Location = new System.Drawing.Point(104, 4);
            this.tabLocations.Name = "tabLocations";
            this.tabLocations.Size = new System.Drawing.Size(692, 460);
            this.tabLocations.TabIndex = 4;
            this.tabLocations.Text = "LOCATIONS";
            this.tabLocations.UseVisualStyleBackColor = true;
            // 
            // pnlTabLocations
            // 
            this.pnlTabLocations.Controls.Add(this.GridLocations);
            this.pnlTabLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabLocations.Location = new System.Drawing.Point(0, 0);
            this.pnlTabLocations.Name = "pnlTabLocations";
            this.pnlTabLocations.Padding = new System.Windows.Forms.Padding(0);
            this.pnlTabLocations.Size = new System.Drawing.Size(692, 460);
            this.pnlTabLocations.TabIndex = 4;
            // 
            // GridLocations
            // 
            this.GridLocations._AllowMultipleRowSelection = false;
            cGridColumn29._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn29._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn29._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn29.AllowFilter = true;
            cGridColumn29.AllowSorting = true;
            cGridColumn29.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn29.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn29.DataPropertyName = "Name";
            cGridColumn29.DisplayFormat = "";
            cGridColumn29.DisplayName = "NAME";
            cGridColumn29.DisplayOrder = 0;
            cGridColumn29.Expression = "";
            cGridColumn29.ReadOnly = true;
            cGridColumn29.Visible = true;
            cGridColumn29.Width = 200;
            cGridColumn29.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn30._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn30._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn30._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn30.AllowFilter = true;
            cGridColumn30.AllowSorting = true;
            cGridColumn30.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn30.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn30.DataPropertyName = "Phone";
            cGridColumn30.DisplayFormat = "";
            cGridColumn30.DisplayName = "PHONE";
            cGridColumn30.DisplayOrder = 1;
            cGridColumn30.Expression = "";
            cGridColumn30.ReadOnly = true;
            cGridColumn30.Visible = true;
            cGridColumn30.Width = 100;
            cGridColumn30.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn31._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn31._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn31._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn31.AllowFilter = true;
            cGridColumn31.AllowSorting = true;
            cGridColumn31.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn31.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn31.DataPropertyName = "City";
            cGridColumn31.DisplayFormat = "";
            cGridColumn31.DisplayName = "CITY";
            cGridColumn31.DisplayOrder = 2;
            cGridColumn31.Expression = "";
            cGridColumn31.ReadOnly = true;
            cGridColumn31.Visible = true;
            cGridColumn31.Width = 200;
            cGridColumn31.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn32._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn32._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn32._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn32.AllowFilter = true;
            cGridColumn32.AllowSorting = true;
            cGridColumn32.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn32.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn32.DataPropertyName = "Province";
            cGridColumn32.DisplayFormat = "";
            cGridColumn32.DisplayName = "STATE";
            cGridColumn32.DisplayOrder = 3;
            cGridColumn32.Expression = "";
            cGridColumn32.ReadOnly = true;
            cGridColumn32.Visible = true;
            cGridColumn32.Width = 200;
            cGridColumn32.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            cGridColumn33._Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            cGridColumn33._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            cGridColumn33._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cGridColumn33.AllowFilter = true;
            cGridColumn33.AllowSorting = true;
            cGridColumn33.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn33.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
            cGridColumn33.DataPropertyName = "CountryName";
            cGridColumn33.DisplayFormat = "";
            cGridColumn33.DisplayName = "COUNTRY";
            cGridColumn33.DisplayOrder = 4;
            cGridColumn33.Expression = "";
            cGridColumn33.ReadOnly = true;
            cGridColumn33.Visible = true;
            cGridColumn33.Width = 200;
            cGridColumn33.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Resizable;
            this.GridLocations._Columns = new ElteRio.Windows.CGridColumn[] {
        cGridColumn29,
        cGridColumn30,
        cGridColumn31,
        cGridColumn32,
        cGridColumn33};
            this.GridLocations._HeadingText = "LOCATIONS";
            this.GridLocations._SelectedFilter = null;
            this.GridLocations._ShowDefaultImageButton = false;
            this.GridLocations._ShowDeleteButton = false;
            this.GridLocations._ShowEditButton = false;
            this.GridLocations._ShowNewButton = false;
            this.GridLocations._ShowOkButton = false;
            this.GridLocations._ShowViewButton = false;
            this.GridLocations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLocations.IsActiveAcontrol = false;
            this.GridLocations.Location = new System.Drawing.Point(3, 3);
            this.GridLocations.Margin = new System.Windows.Forms.Padding(0);
            this.GridLocations.MinimumSize = new System.Drawing.Size(136, 150);
            this.GridLocations.Name = "GridLocations";
            this.GridLocations.Size = new System.Drawing.Size(686, 454);
            this.GridLocations.TabIndex = 1;
            this.GridLocations._OnGridViewLoad += new ElteRio.Windows.GridViewPagedLoad(this.GridLocations__OnGridViewLoad);
            this.GridLocations._OnGridViewPageDataNeeded += new ElteRio.Windows.GridViewPagedDataNeeded(this.GridLocations__OnPageDataNeeded);
            this.GridLocations._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridLocations__OnOnlineButtonClicked);
            this.GridLocations._OnGridViewFilter += new ElteRio.Windows.GridViewPagedFilter(this.GridLocations__OnGridViewFilter);
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(800, 32);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "SHOPIFY";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShopifyControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlTab);
            this.Controls.Add(this.lblHeading);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ShopifyControlPanel";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.ShopifyControlPanel_Load);
            this.ctrlTab.ResumeLayout(false);
            this.tabOrders.ResumeLayout(false);
            this.pnlTabOrders.ResumeLayout(false);
            this.tabCustomers.ResumeLayout(false);
            this.pnlTabCustomers.ResumeLayout(false);
            this.tabProducts.ResumeLayout(false);
            this.pnlTabProducts.ResumeLayout(false);
            this.tabInventory.ResumeLayout(false);
            this.pnlTabInventory.ResumeLayout(false);
            this.tabLocations.ResumeLayout(false);
            this.pnlTabLocations.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

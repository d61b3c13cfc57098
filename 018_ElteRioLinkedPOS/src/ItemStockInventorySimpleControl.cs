/*
 * Shows item stock for the current user's offices in a paged grid. The grid's load, page and
 * filter events all go through one handler. That handler fetches a page of items from the
 * LinkedPOS client context, adjusts the shop stock figures and hands the result back as a
 * DataTable through ref parameters. Viewing or double-clicking a row opens the stock batches
 * dialog for that item, and a reported stock change reloads the current page. Import first asks
 * for a source type and file, then opens the dialog that matches that type.
 */
namespace ElteRio.LinkedPOS
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using global::ElteRio.Common;
    using global::ElteRio.Windows;
    using global::ElteRio.LinkedPOS.IntegrationKit;
    using System.IO;

    public partial class ItemStockInventorySimpleControl : UserControl
    {
        public ItemStockInventorySimpleControl()
        {
            // Configure the control for the selected default language.
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void ItemStockControl_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so that the client context is never touched at design
            // time.
            if (this.IsDesignMode()) { return; }

            if (GridInventory._Columns != null)
            {
                // If an OfficeName column is configured, it is shown only when the edition is
                // Enterprise.
                if (GridInventory._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    GridInventory._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, "OfficeName") == 0).Visible =
                        (CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise);
                }
            }
        }

        #region "Inventory Management..."
        private void GridInventory__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The initial load asks for page 1 with no filters.
            GridInventory__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridInventory__OnPageDataNeeded(
            bool includeImages,
            int neededPageNumber,
            ref int totalPages,
            ref DataTable dataSource)
        {
            // Page requests pass null filters, so the page is fetched from the unfiltered list.
            GridInventory__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void GridInventory__OnGridViewFilter(
            List<CFilter> filtersList,
            bool includeImages,
            int neededPageNumber,
            ref int totalPages,
            ref DataTable dataSource)
        {
            List<VMItem> ol = new List<VMItem>();

            // Fetches page neededPageNumber, sized by the grid's records per page, for the user's
            // offices; the call also fills totalPages. A null filter list is passed on as null
            // instead of being transformed.
            CClientContext.Current.LinkedPOS.GetItemsStockList(
                CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref ol,
                filtersList != null ? filtersList.Transform() : null,
                neededPageNumber,
                GridInventory._RecordsPerPage,
                includeImages,
                ref totalPages);

            if (ol != null)
            {
                foreach (VMItem i in ol)
                {
                    // When neither location holds recorded stock, all available stock is shown as
                    // in the shop; for example available 12, shop 0 and storeroom 0 become shop
                    // 12, storeroom 0.
                    if (i.StockInShop == 0 && i.StockInStoreroom == 0)
                    {
                        i.StockInShop = i.StockAvailable;
                    }
                }
            }

            dataSource = ol.ToDataTable(true);
        }

        private void GridInventory__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (_RowData == null || !_RowData.IsValid()) { return; }

            // Builds the item view model from the selected row's values.
            VMItem item = new VMItem().InjectFrom<VMItem>(_RowData);

            using (ItemStockBatches dialog = new ItemStockBatches()
            {
                Item = item,
            })
            {
                dialog.ShowDialog(this.FindForm());

                // The page is reloaded only when the dialog reports that stock changed.
                if (dialog.IsStockChanged)
                {
                    this.RefreshListControl();
                }
            }
        }

        private void GridInventory__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click behaves exactly like the view button.
            this.GridInventory__OnViewButtonClicked(_RowIndex, _RowData);
        }

        private void GridInventory__OnImport(ref DataTable dataSource)
        {
            bool ok = false;
            string sourceType = "";
            string fileName = "";
            using (ImportStockStep1Dialog fd = new ImportStockStep1Dialog())
            {
                // The file name and source type are read only when the first dialog returns OK,
                // and the rest runs only if that file exists.
                if (fd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    ok = true;
                    sourceType = fd.SelectedSourceType;
                    fileName = fd.SelectedFileName;
                }
            }
            if (ok && File.Exists(fileName))
            {
                // Source types are matched case-insensitively; any type other than the three
                // handled here does nothing.
                if (String.Compare(sourceType, "CSV_FILE", true) == 0)
                {
                    using (ImportStockFromCSVFileDialog dlg = new ImportStockFromCSVFileDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = fileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (String.Compare(sourceType, "TEXT_FILE", true) == 0)
                {
                    using (ImportStockFromTextFileDialog dlg = new ImportStockFromTextFileDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = fileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (String.Compare(sourceType, "EXCEL_SHEET", true) == 0)
                {
                    using (ImportStockFromExcelSheetDialog dlg = new ImportStockFromExcelSheetDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = fileName
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
            }
        }

        private void GridInventory__OnExport(DataTable dataSource)
        {
        }

        #endregion

        public void RefreshListControl()
        {
            // The refresh runs through the parent form's InvokeUIMethod, and any exception it
            // throws is swallowed.
            this.FindForm().InvokeUIMethod(delegate()
            {
                try { if (this.GridInventory != null) { this.GridInventory.RefreshCurrentPage(); } }
                // **DO NOT REMOVE IT. WE NEED THIS EXCEPTION-HANDLER HERE**
                catch { }
            });
        }
    }
}

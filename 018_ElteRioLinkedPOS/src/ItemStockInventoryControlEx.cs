/*
 * Shows item stock for one office at a time in a paged grid, with an office picker added to the
 * grid's own toolbar. On load the picker is filled from the cached office list, and choosing an
 * entry stores it in m_SelectedBranch and reloads page one. The grid's load, page and filter
 * requests all go through one fetch method that reads that field. Row actions open stock dialogs
 * and refresh the grid when they report a change. Printing asks for filter options and a report
 * type, writes an audit entry, then builds the report.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;


namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The grid and its columns are built in InitializeComponent; the constructor then adds the
    /// office label, picker and separator to the grid toolbar.
    /// </summary>
    public class ItemStockInventoryControlEx : UserControl
    {
        #region fields
        ToolStripLabel lblBranches;
        ToolStripComboBox cboBranches;
        ToolStripSeparator sepBranches;
        /// <summary>
        /// Holds the picked office entry; its Value is the office id sent to the stock queries. It
        /// stays null until the picker has a selection, and printing refuses to run while it is
        /// null.
        /// </summary>
        CListBoxInt32Item m_SelectedBranch;
        #endregion

        #region dialogs
        /// <summary>
        /// At most one quick dialog is kept alive: the add-stock handler disposes any earlier
        /// instance before creating the next one.
        /// </summary>
        private PurchaseOfflineQuickDialog mPurchaseOfflineQuickDialog;

        /// <summary>
        /// Static, so the print filter choices are shared by every instance for the life of the
        /// process and prefill the dialog on the next print.
        /// </summary>
        private static ItemsFilterOptions ItemsFilterOptions_GridInventory_OnPrintData;

        #endregion

        private System.ComponentModel.IContainer components = null;
        public GridViewPaged GridInventory;

        public ItemStockInventoryControlEx()
        {
            CLocale.SetLayout(this);
            // Must run before the toolbar inserts below, because it creates GridInventory; the
            // inserts at positions 4 to 6 also need at least four items already on MainToolbar.
            InitializeComponent();

            this.lblBranches = new ToolStripLabel();
            this.lblBranches.Name = "lblBranches";
            this.lblBranches.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // In right-to-left layouts the colon goes before the localized caption, so it still
            // sits between the caption and the picker.
            if (CLocale.RightToLeft == false)
            {
                this.lblBranches.Text = string.Format("{0} : ", CLocale.GetTextByName("OFFICES", "Offices"));
            }
            else
            {
                this.lblBranches.Text = string.Format(": {0}", CLocale.GetTextByName("OFFICES", "Offices"));
            }

            this.lblBranches.Size = new System.Drawing.Size(80, 31);
            this.GridInventory.MainToolbar.Items.Insert(4, this.lblBranches);

            this.cboBranches = new ToolStripComboBox();
            this.cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBranches.Font = new System.Drawing.Font("Segoe UI",12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBranches.Name = "cboBranches";
            this.cboBranches.Size = new System.Drawing.Size(200, 31);
            this.cboBranches.DropDownStyle = ComboBoxStyle.DropDownList;
            // The handler is attached before any items exist, so setting SelectedIndex during Load
            // fires it and loads the first page.
            this.cboBranches.SelectedIndexChanged += new System.EventHandler(this.cboBranches_SelectedIndexChanged);
            this.GridInventory.MainToolbar.Items.Insert(5, this.cboBranches);

            this.sepBranches = new ToolStripSeparator();
            this.GridInventory.MainToolbar.Items.Insert(6, this.sepBranches);
        }

        private void ItemStockInventoryControlEx_Load(object sender, EventArgs e)
        {
            // Skips the client context and cache access when the control is hosted in the
            // designer.
            if (this.IsDesignMode())
            {
                return;
            }
            else
            {
                foreach (VMCacheIntItem officeItem in CClientContext.Current.LinkedPOS.Cache.OrgOffices)
                {
                    // Only offices with a positive Val are offered; an entry with Val 0 or below
                    // never reaches the picker.
                    if (officeItem.Val > 0)
                        this.cboBranches.Items.Add(new CListBoxInt32Item() { Text = officeItem.Txt, Value = officeItem.Val, Tag = officeItem });
                }
                // Selecting index 0 triggers cboBranches_SelectedIndexChanged, which sets
                // m_SelectedBranch and refreshes page one. With no offices, nothing is selected
                // and the grid queries with an empty office list.
                if (this.cboBranches.Items.Count > 0)
                {
                    this.cboBranches.SelectedIndex = 0;
                }
                var val = CRuntimeSettings.LinkedItemDeptSecCatSubCat;

            }
        }

        #region grid events
        private void GridInventory__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The initial load always asks for page 1 with no filters.
            this.GridInventory__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void GridInventory__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page navigation passes null filters to the shared fetch.
            this.GridInventory__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        /// <summary>
        /// Single fetch path for the grid: it queries one page of stock for the chosen office and
        /// converts the items into the DataTable the grid shows. totalPages is filled in by the
        /// query.
        /// </summary>
        private void GridInventory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMItem> collection = new List<VMItem>();
            // Without a selected office, an empty id list is sent instead.
            if (m_SelectedBranch != null)
            {
                CClientContext.Current.LinkedPOS.GetBranchItemsStockList(new List<int>() { m_SelectedBranch.Value }, ref collection
                    , filtersList != null ? filtersList.Transform() : null
                    , neededPageNumber, this.GridInventory._RecordsPerPage, includeImages, ref totalPages);
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetBranchItemsStockList(new List<int>(), ref collection
                    , filtersList != null ? filtersList.Transform() : null
                    , neededPageNumber, this.GridInventory._RecordsPerPage, includeImages, ref totalPages);
            }
            if (collection != null)
            {
                foreach (var item in collection)
                {
                    // When both location counts are zero, the available total is shown as shop
                    // stock. For example, available 12, shop 0 and storeroom 0 gives a shop value
                    // of 12; shop 3 and storeroom 0 stays unchanged.
                    if (item.StockInShop == 0 && item.StockInStoreroom == 0)
                    {
                        item.StockInShop = item.StockAvailable;
                    }
                }
            }
            dataSource = collection.ToDataTable(true);
        }

        private void cboBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            CListBoxInt32Item sItem = cboBranches.SelectedItem as CListBoxInt32Item;
            // Ignores a null selection, so the previous office remains in effect.
            if (sItem != null)
            {
                this.m_SelectedBranch = sItem;
                this.GridInventory.RefreshFirstPage();
            }
        }

        /// <summary>
        /// Copies the row into a VMItem for the batches dialog. The grid is reloaded only when the
        /// dialog reports IsStockChanged, and the current page is kept.
        /// </summary>
        private void GridInventory__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (_RowData == null || _RowData.IsValid() == false)
            {
                return;
            }
            VMItem selectedItem = new VMItem().InjectFrom<VMItem>(_RowData);
            using (ItemStockBatches dlg = new ItemStockBatches() { Item = selectedItem })
            {
                dlg.ShowDialog(this.FindForm());
                if (dlg.IsStockChanged)
                {
                    RefreshListControl();
                }
            }
        }
        /// <summary>
        /// A double-click runs the same path as the add-stock button, with the grid as sender.
        /// </summary>
        private void GridInventory__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            this.GridOwnerInvestmentsDrawings__OnButtonAddNewStockInventoryClicked(this.GridInventory, new EventArgs());
        }
        #endregion

        #region buttons events
        /// <summary>
        /// Requires one of the listed permissions and an active row. It then opens a read-only
        /// quick purchase dialog modelessly for that item.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnButtonAddNewStockInventoryClicked(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 17 }) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NegTwo.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NegTwo]));
                return;
            }

            if (this.GridInventory._ActiveDataRow == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_NO_ITEM_SELECTED", "No item selected. Minimum one item must be selected."));
                return;
            }

            // Disposes the earlier dialog so repeated clicks do not leave several instances open.
            if (this.mPurchaseOfflineQuickDialog != null)
            {
                this.mPurchaseOfflineQuickDialog.Dispose();
                this.mPurchaseOfflineQuickDialog = null;
            }
            this.mPurchaseOfflineQuickDialog = new PurchaseOfflineQuickDialog()
            {
                _Item = new VMItem().InjectFrom<VMItem>(this.GridInventory._ActiveDataRow)
                ,
                _ReadOnly = true,
            };
            // On OK, the main window is brought forward and the current page is reloaded, keeping
            // the user's paging position.
            this.mPurchaseOfflineQuickDialog.OnOKDialog += () =>
            {
                CClientGlobal.MainWindowInstance.BringToFront();
                this.GridInventory.RefreshCurrentPage();
            };
            this.mPurchaseOfflineQuickDialog.Show(this.FindForm());
        }

        /// <summary>
        /// Two-step flow. The batches dialog, shown with an OK button, picks an item's stock batch;
        /// only if it returns OK with a batch is the lost/broken dialog opened for that batch. The
        /// grid refreshes only when that second dialog also returns OK. Nothing happens without a
        /// selected row.
        /// </summary>
        private void GridOwnerInvestmentsDrawings__OnButtonAdjustLostInventoryClicked(object sender, EventArgs e)
        {
            if (this.GridInventory._SelectedDataRow != null)
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 22 }) != enReturnCode.SUCCESS)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.NegTwo.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NegTwo]));
                    return;
                }

                if (this.GridInventory._SelectedDataRow == null)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_NO_ITEM_SELECTED", "No item selected. Minimum one item must be selected."));
                    return;
                }

                VMItemStock itemStock = null;
                VMItem item = new VMItem().InjectFrom<VMItem>(this.GridInventory._SelectedDataRow);
                using (ItemStockBatches batchesDlg = new ItemStockBatches() { _ShowOkButton = true, Item = item })
                {
                    if (batchesDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        itemStock = batchesDlg.ItemStock;
                    }
                }
                if (itemStock != null)
                {
                    using (LostBrokenInventoryDialog invDlg = new LostBrokenInventoryDialog()
                    {
                        _Item = item,
                        _ItemStock = itemStock
                    })
                    {
                        if (invDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            this.GridInventory.RefreshCurrentPage();
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The filtersList argument is replaced by the dialog's result, so the print uses the
        /// dialog's filters and not the grid's current filter.
        /// </summary>
        private void GridInventory__OnPrintData(List<CFilter> filtersList)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 71 }) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NegTwo.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NegTwo]));
                return;
            }
            if (m_SelectedBranch == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_NO_BRANCH_SELECTED", "No branch selected."));
                return;
            }
            List<int> brs = new List<int>();
            brs.Add(m_SelectedBranch.Value);

            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                int printNoOfCopies;
                using (ItemsFilterOptionsDialog dlg = new ItemsFilterOptionsDialog(){ FilterOptions = ItemsFilterOptions_GridInventory_OnPrintData})
                {
                    // Cancelling the filter dialog ends the whole print.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    filtersList = dlg.FiltersList;
                    ItemsFilterOptions_GridInventory_OnPrintData = dlg.FilterOptions;
                }
                // Stays 0 if the report type dialog is cancelled; printing still continues with
                // that value.
                printNoOfCopies = 0;
                using (ItemStockReportTypeDialog dlg = new ItemStockReportTypeDialog())
                {
                    if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        printNoOfCopies = dlg.ReportType;
                    }
                }
                DataTable dt = null;
                // This overload returns a DataTable with no paging, so the report covers every
                // matching item for the office.
                CClientContext.Current.LinkedPOS.GetBranchItemsStockList(new List<int>() { this.m_SelectedBranch.Value }, filtersList != null ? filtersList.Transform() : null, ref dt);
                // The office name plus the localized caption serves both as the audit description
                // and as the report title.
                string msgPart = (m_SelectedBranch as CListBoxItem).Text + " " + CLocale.GetTextByName("ITEMS_STOCK", "ITEMS STOCK");
                // The audit entry is written before the report is produced, tagged with the
                // current user's office, sales desk and login.
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = msgPart
                });
                CReportManagerEx.BranchItemsStockReport(msgPart, dt, CClientGlobal.MainWindowInstance, printNoOfCopies);
            });
        }
        #region aux methods
        /// <summary>
        /// Reloads the current page through the form. Any exception raised during the refresh is
        /// swallowed, so callers get no error.
        /// </summary>
        public void RefreshListControl()
        {
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (this.GridInventory != null)
                    {
                        this.GridInventory.RefreshCurrentPage();
                    }
                }
                catch { }
            });
        }
        #endregion

        /// <summary>
        /// Disposes the components container when disposing, then lets the base control release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Defines 35 read-only columns, each bound through DataPropertyName to a property of the
        /// rows built from VMItem, with several hidden by default. It sets the grid's settings file
        /// name and wires six grid events plus Load to the handlers above. The office picker is
        /// added later by the constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            CGridColumn cGridColumn1 = new CGridColumn();
            CGridColumn cGridColumn2 = new CGridColumn();
            CGridColumn cGridColumn3 = new CGridColumn();
            CGridColumn cGridColumn4 = new CGridColumn();
            CGridColumn cGridColumn5 = new CGridColumn();
            CGridColumn cGridColumn6 = new CGridColumn();
            CGridColumn cGridColumn7 = new CGridColumn();
            CGridColumn cGridColumn8 = new CGridColumn();
            CGridColumn cGridColumn9 = new CGridColumn();
            CGridColumn cGridColumn10 = new CGridColumn();
            CGridColumn cGridColumn11 = new CGridColumn();
            CGridColumn cGridColumn12 = new CGridColumn();
            CGridColumn cGridColumn13 = new CGridColumn();
            CGridColumn cGridColumn14 = new CGridColumn();
            CGridColumn cGridColumn15 = new CGridColumn();
            CGridColumn cGridColumn16 = new CGridColumn();
            CGridColumn cGridColumn17 = new CGridColumn();
            CGridColumn cGridColumn18 = new CGridColumn();
            CGridColumn cGridColumn19 = new CGridColumn();
            CGridColumn cGridColumn20 = new CGridColumn();
            CGridColumn cGridColumn21 = new CGridColumn();
            CGridColumn cGridColumn22 = new CGridColumn();
            CGridColumn cGridColumn23 = new CGridColumn();
            CGridColumn cGridColumn24 = new CGridColumn();
            CGridColumn cGridColumn25 = new CGridColumn();
            CGridColumn cGridColumn26 = new CGridColumn();
            CGridColumn cGridColumn27 = new CGridColumn();
            CGridColumn cGridColumn28 = new CGridColumn();
            CGridColumn cGridColumn29 = new CGridColumn();
            CGridColumn cGridColumn30 = new CGridColumn();
            CGridColumn cGridColumn31 = new CGridColumn();
            CGridColumn cGridColumn32 = new CGridColumn();
            CGridColumn cGridColumn33 = new CGridColumn();
            CGridColumn cGridColumn34 = new CGridColumn();
            CGridColumn cGridColumn35 = new CGridColumn();
            this.GridInventory = new GridViewPaged();
            this.SuspendLayout();
            // 
            // GridInventory
            // 
            this.GridInventory._ActiveRow = null;
            this.GridInventory._AllowMultipleRowSelection = false;
            cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn1.AllowFilter = true;
            cGridColumn1.AllowSorting = true;
            cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn1.ContentType = enGridColumnContentType.Text;
            cGridColumn1.DataPropertyName = "SequenceNumber";
            cGridColumn1.DisplayFormat = "";
            cGridColumn1.DisplayName = "COL_SEQ_NO";
            cGridColumn1.DisplayOrder = 0;
            cGridColumn1.Expression = "";
            cGridColumn1.ReadOnly = true;
            cGridColumn1.Visible = true;
            cGridColumn1.Width = 100;
            cGridColumn1.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn2.AllowFilter = true;
            cGridColumn2.AllowSorting = true;
            cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn2.ContentType = enGridColumnContentType.Text;
            cGridColumn2.DataPropertyName = "ItemCode";
            cGridColumn2.DisplayFormat = "";
            cGridColumn2.DisplayName = "COL_ITEM_CODE";
            cGridColumn2.DisplayOrder = 1;
            cGridColumn2.Expression = "";
            cGridColumn2.ReadOnly = true;
            cGridColumn2.Visible = true;
            cGridColumn2.Width = 150;
            cGridColumn2.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn3.AllowFilter = true;
            cGridColumn3.AllowSorting = true;
            cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn3.ContentType = enGridColumnContentType.Text;
            cGridColumn3.DataPropertyName = "InternalItemCode";
            cGridColumn3.DisplayFormat = "";
            cGridColumn3.DisplayName = "COL_INT_ITEM_CODE";
            cGridColumn3.DisplayOrder = 2;
            cGridColumn3.Expression = "";
            cGridColumn3.ReadOnly = true;
            cGridColumn3.Visible = true;
            cGridColumn3.Width = 100;
            cGridColumn3.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn4.AllowFilter = true;
            cGridColumn4.AllowSorting = true;
            cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn4.ContentType = enGridColumnContentType.Text;
            cGridColumn4.DataPropertyName = "InternationalItemCode";
            cGridColumn4.DisplayFormat = "";
            cGridColumn4.DisplayName = "COL_INTL_ITEM_CODE";
            cGridColumn4.DisplayOrder = 3;
            cGridColumn4.Expression = "";
            cGridColumn4.ReadOnly = true;
            cGridColumn4.Visible = true;
            cGridColumn4.Width = 100;
            cGridColumn4.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn5.AllowFilter = true;
            cGridColumn5.AllowSorting = true;
            cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn5.ContentType = enGridColumnContentType.Text;
            cGridColumn5.DataPropertyName = "ExternalItemCode";
            cGridColumn5.DisplayFormat = "";
            cGridColumn5.DisplayName = "COL_EXTERNAL_CODE";
            cGridColumn5.DisplayOrder = 4;
            cGridColumn5.Expression = "";
            cGridColumn5.ReadOnly = true;
            cGridColumn5.Visible = true;
            cGridColumn5.Width = 100;
            cGridColumn5.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn6.AllowFilter = true;
            cGridColumn6.AllowSorting = true;
            cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn6.ContentType = enGridColumnContentType.Text;
            cGridColumn6.DataPropertyName = "SKU";
            cGridColumn6.DisplayFormat = "";
            cGridColumn6.DisplayName = "COL_SKU";
            cGridColumn6.DisplayOrder = 5;
            cGridColumn6.Expression = "";
            cGridColumn6.ReadOnly = true;
            cGridColumn6.Visible = false;
            cGridColumn6.Width = 100;
            cGridColumn6.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn7.AllowFilter = true;
            cGridColumn7.AllowSorting = true;
            cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn7.ContentType = enGridColumnContentType.Text;
            cGridColumn7.DataPropertyName = "ItemName";
            cGridColumn7.DisplayFormat = "";
            cGridColumn7.DisplayName = "COL_NAME";
            cGridColumn7.DisplayOrder = 6;
            cGridColumn7.Expression = "";
            cGridColumn7.ReadOnly = true;
            cGridColumn7.Visible = true;
            cGridColumn7.Width = 250;
            cGridColumn7.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn8.AllowFilter = true;
            cGridColumn8.AllowSorting = true;
            cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn8.ContentType = enGridColumnContentType.Text;
            cGridColumn8.DataPropertyName = "ItemDescription";
            cGridColumn8.DisplayFormat = "";
            cGridColumn8.DisplayName = "COL_DESCRIPTION";
            cGridColumn8.DisplayOrder = 7;
            cGridColumn8.Expression = "";
            cGridColumn8.ReadOnly = true;
            cGridColumn8.Visible = false;
            cGridColumn8.Width = 100;
            cGridColumn8.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn9.AllowFilter = true;
            cGridColumn9.AllowSorting = true;
            cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn9.ContentType = enGridColumnContentType.Text;
            cGridColumn9.DataPropertyName = "ItemColor";
            cGridColumn9.DisplayFormat = "";
            cGridColumn9.DisplayName = "COL_COLOR";
            cGridColumn9.DisplayOrder = 8;
            cGridColumn9.Expression = "";
            cGridColumn9.ReadOnly = true;
            cGridColumn9.Visible = false;
            cGridColumn9.Width = 100;
            cGridColumn9.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn10._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn10.AllowFilter = true;
            cGridColumn10.AllowSorting = true;
            cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn10.ContentType = enGridColumnContentType.Text;
            cGridColumn10.DataPropertyName = "ItemSize";
            cGridColumn10.DisplayFormat = "";
            cGridColumn10.DisplayName = "COL_SIZE";
            cGridColumn10.DisplayOrder = 9;
            cGridColumn10.Expression = "";
            cGridColumn10.ReadOnly = true;
            cGridColumn10.Visible = false;
            cGridColumn10.Width = 100;
            cGridColumn10.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn11.AllowFilter = true;
            cGridColumn11.AllowSorting = true;
            cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn11.ContentType = enGridColumnContentType.Text;
            cGridColumn11.DataPropertyName = "UnitOfMeasureName";
            cGridColumn11.DisplayFormat = "";
            cGridColumn11.DisplayName = "COL_UOM";
            cGridColumn11.DisplayOrder = 10;
            cGridColumn11.Expression = "";
            cGridColumn11.ReadOnly = true;
            cGridColumn11.Visible = false;
            cGridColumn11.Width = 100;
            cGridColumn11.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn12._DecimalPlaces = 2;
            cGridColumn12._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            cGridColumn12._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn12._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn12.AllowFilter = true;
            cGridColumn12.AllowSorting = true;
            cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn12.ContentType = enGridColumnContentType.Amount;
            cGridColumn12.DataPropertyName = "SellingPricePerUnit";
            cGridColumn12.DisplayFormat = "0.00";
            cGridColumn12.DisplayName = "COL_SELL_PRICE";
            cGridColumn12.DisplayOrder = 11;
            cGridColumn12.Expression = "";
            cGridColumn12.ReadOnly = true;
            cGridColumn12.Visible = true;
            cGridColumn12.Width = 100;
            cGridColumn12.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn13._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn13._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn13._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn13.AllowFilter = true;
            cGridColumn13.AllowSorting = true;
            cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn13.ContentType = enGridColumnContentType.Quantity;
            cGridColumn13.DataPropertyName = "StockAvailable";
            cGridColumn13.DisplayFormat = "0";
            cGridColumn13.DisplayName = "COL_STOCK_AVAILABLE";
            cGridColumn13.DisplayOrder = 12;
            cGridColumn13.Expression = "";
            cGridColumn13.ReadOnly = true;
            cGridColumn13.Visible = true;
            cGridColumn13.Width = 100;
            cGridColumn13.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn14._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn14._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn14._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn14.AllowFilter = true;
            cGridColumn14.AllowSorting = true;
            cGridColumn14.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn14.ContentType = enGridColumnContentType.Quantity;
            cGridColumn14.DataPropertyName = "StockInShop";
            cGridColumn14.DisplayFormat = "0";
            cGridColumn14.DisplayName = "COL_IN_SHOP";
            cGridColumn14.DisplayOrder = 13;
            cGridColumn14.Expression = "";
            cGridColumn14.ReadOnly = true;
            cGridColumn14.Visible = true;
            cGridColumn14.Width = 100;
            cGridColumn14.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn15._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn15._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn15._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn15.AllowFilter = true;
            cGridColumn15.AllowSorting = true;
            cGridColumn15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cGridColumn15.ContentType = enGridColumnContentType.Quantity;
            cGridColumn15.DataPropertyName = "StockInStoreroom";
            cGridColumn15.DisplayFormat = "0";
            cGridColumn15.DisplayName = "COL_IN_STOREROOM";
            cGridColumn15.DisplayOrder = 14;
            cGridColumn15.Expression = "";
            cGridColumn15.ReadOnly = true;
            cGridColumn15.Visible = true;
            cGridColumn15.Width = 100;
            cGridColumn15.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn16._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn16._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn16._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn16.AllowFilter = true;
            cGridColumn16.AllowSorting = true;
            cGridColumn16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn16.ContentType = enGridColumnContentType.Text;
            cGridColumn16.DataPropertyName = "CategoryName";
            cGridColumn16.DisplayFormat = "";
            cGridColumn16.DisplayName = "COL_CATEGORY";
            cGridColumn16.DisplayOrder = 15;
            cGridColumn16.Expression = "";
            cGridColumn16.ReadOnly = true;
            cGridColumn16.Visible = true;
            cGridColumn16.Width = 100;
            cGridColumn16.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn17._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn17._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn17._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn17.AllowFilter = true;
            cGridColumn17.AllowSorting = true;
            cGridColumn17.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn17.ContentType = enGridColumnContentType.Text;
            cGridColumn17.DataPropertyName = "SubCategoryName";
            cGridColumn17.DisplayFormat = "";
            cGridColumn17.DisplayName = "COL_SUBCATEGORY";
            cGridColumn17.DisplayOrder = 16;
            cGridColumn17.Expression = "";
            cGridColumn17.ReadOnly = true;
            cGridColumn17.Visible = true;
            cGridColumn17.Width = 100;
            cGridColumn17.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn18._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn18._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn18._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn18.AllowFilter = true;
            cGridColumn18.AllowSorting = true;
            cGridColumn18.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn18.ContentType = enGridColumnContentType.Text;
            cGridColumn18.DataPropertyName = "BrandName";
            cGridColumn18.DisplayFormat = "";
            cGridColumn18.DisplayName = "COL_BRAND";
            cGridColumn18.DisplayOrder = 17;
            cGridColumn18.Expression = "";
            cGridColumn18.ReadOnly = true;
            cGridColumn18.Visible = true;
            cGridColumn18.Width = 100;
            cGridColumn18.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn19._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn19._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn19._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn19.AllowFilter = true;
            cGridColumn19.AllowSorting = true;
            cGridColumn19.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn19.ContentType = enGridColumnContentType.Text;
            cGridColumn19.DataPropertyName = "ManufacturerName";
            cGridColumn19.DisplayFormat = "";
            cGridColumn19.DisplayName = "COL_MANUFACTURER";
            cGridColumn19.DisplayOrder = 18;
            cGridColumn19.Expression = "";
            cGridColumn19.ReadOnly = true;
            cGridColumn19.Visible = true;
            cGridColumn19.Width = 100;
            cGridColumn19.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn20._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn20._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn20._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn20.AllowFilter = true;
            cGridColumn20.AllowSorting = true;
            cGridColumn20.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn20.ContentType = enGridColumnContentType.Text;
            cGridColumn20.DataPropertyName = "ForGenderGroup";
            cGridColumn20.DisplayFormat = "";
            cGridColumn20.DisplayName = "COL_FOR_GNDR_GP";
            cGridColumn20.DisplayOrder = 19;
            cGridColumn20.Expression = "";
            cGridColumn20.ReadOnly = true;
            cGridColumn20.Visible = false;
            cGridColumn20.Width = 100;
            cGridColumn20.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn21._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn21._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn21._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn21.AllowFilter = true;
            cGridColumn21.AllowSorting = true;
            cGridColumn21.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn21.ContentType = enGridColumnContentType.Text;
            cGridColumn21.DataPropertyName = "ForAgeGroup";
            cGridColumn21.DisplayFormat = "";
            cGridColumn21.DisplayName = "COL_FOR_AGE_GP";
            cGridColumn21.DisplayOrder = 20;
            cGridColumn21.Expression = "";
            cGridColumn21.ReadOnly = true;
            cGridColumn21.Visible = false;
            cGridColumn21.Width = 100;
            cGridColumn21.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn22._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn22._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn22._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn22.AllowFilter = true;
            cGridColumn22.AllowSorting = true;
            cGridColumn22.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn22.ContentType = enGridColumnContentType.Text;
            cGridColumn22.DataPropertyName = "ForSeason";
            cGridColumn22.DisplayFormat = "";
            cGridColumn22.DisplayName = "COL_FOR_SEASON";
            cGridColumn22.DisplayOrder = 21;
            cGridColumn22.Expression = "";
            cGridColumn22.ReadOnly = true;
            cGridColumn22.Visible = false;
            cGridColumn22.Width = 100;
            cGridColumn22.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn23._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn23._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn23._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn23.AllowFilter = true;
            cGridColumn23.AllowSorting = true;
            cGridColumn23.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn23.ContentType = enGridColumnContentType.Text;
            cGridColumn23.DataPropertyName = "ItemFormula";
            cGridColumn23.DisplayFormat = "";
            cGridColumn23.DisplayName = "COL_FORMULA";
            cGridColumn23.DisplayOrder = 22;
            cGridColumn23.Expression = "";
            cGridColumn23.ReadOnly = true;
            cGridColumn23.Visible = false;
            cGridColumn23.Width = 100;
            cGridColumn23.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn24._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn24._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn24._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn24.AllowFilter = true;
            cGridColumn24.AllowSorting = true;
            cGridColumn24.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn24.ContentType = enGridColumnContentType.Text;
            cGridColumn24.DataPropertyName = "ItemIngredients";
            cGridColumn24.DisplayFormat = "";
            cGridColumn24.DisplayName = "COL_INGREDIENTS";
            cGridColumn24.DisplayOrder = 23;
            cGridColumn24.Expression = "";
            cGridColumn24.ReadOnly = true;
            cGridColumn24.Visible = false;
            cGridColumn24.Width = 100;
            cGridColumn24.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn25._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn25._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn25._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn25.AllowFilter = true;
            cGridColumn25.AllowSorting = true;
            cGridColumn25.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn25.ContentType = enGridColumnContentType.Text;
            cGridColumn25.DataPropertyName = "QualityGroup";
            cGridColumn25.DisplayFormat = "";
            cGridColumn25.DisplayName = "COL_QUALITY_GP";
            cGridColumn25.DisplayOrder = 24;
            cGridColumn25.Expression = "";
            cGridColumn25.ReadOnly = true;
            cGridColumn25.Visible = false;
            cGridColumn25.Width = 100;
            cGridColumn25.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn26._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn26._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn26._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn26.AllowFilter = true;
            cGridColumn26.AllowSorting = true;
            cGridColumn26.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn26.ContentType = enGridColumnContentType.Text;
            cGridColumn26.DataPropertyName = "ItemRack";
            cGridColumn26.DisplayFormat = "";
            cGridColumn26.DisplayName = "COL_RACK";
            cGridColumn26.DisplayOrder = 25;
            cGridColumn26.Expression = "";
            cGridColumn26.ReadOnly = true;
            cGridColumn26.Visible = true;
            cGridColumn26.Width = 100;
            cGridColumn26.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn27._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn27._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn27._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn27.AllowFilter = true;
            cGridColumn27.AllowSorting = true;
            cGridColumn27.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn27.ContentType = enGridColumnContentType.Text;
            cGridColumn27.DataPropertyName = "SerialNumber1";
            cGridColumn27.DisplayFormat = "";
            cGridColumn27.DisplayName = "COL_SER_NO1";
            cGridColumn27.DisplayOrder = 26;
            cGridColumn27.Expression = "";
            cGridColumn27.ReadOnly = true;
            cGridColumn27.Visible = false;
            cGridColumn27.Width = 100;
            cGridColumn27.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn28._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn28._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn28._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn28.AllowFilter = true;
            cGridColumn28.AllowSorting = true;
            cGridColumn28.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn28.ContentType = enGridColumnContentType.Text;
            cGridColumn28.DataPropertyName = "SerialNumber2";
            cGridColumn28.DisplayFormat = "";
            cGridColumn28.DisplayName = "COL_SER_NO2";
            cGridColumn28.DisplayOrder = 27;
            cGridColumn28.Expression = "";
            cGridColumn28.ReadOnly = true;
            cGridColumn28.Visible = false;
            cGridColumn28.Width = 100;
            cGridColumn28.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn29._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn29._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn29._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn29.AllowFilter = true;
            cGridColumn29.AllowSorting = true;
            cGridColumn29.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn29.ContentType = enGridColumnContentType.Text;
            cGridColumn29.DataPropertyName = "SerialNumber3";
            cGridColumn29.DisplayFormat = "";
            cGridColumn29.DisplayName = "COL_SER_NO3";
            cGridColumn29.DisplayOrder = 28;
            cGridColumn29.Expression = "";
            cGridColumn29.ReadOnly = true;
            cGridColumn29.Visible = false;
            cGridColumn29.Width = 100;
            cGridColumn29.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn30._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn30._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn30._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn30.AllowFilter = true;
            cGridColumn30.AllowSorting = true;
            cGridColumn30.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn30.ContentType = enGridColumnContentType.Text;
            cGridColumn30.DataPropertyName = "Property1";
            cGridColumn30.DisplayFormat = "";
            cGridColumn30.DisplayName = "COL_PROPERTY1";
            cGridColumn30.DisplayOrder = 29;
            cGridColumn30.Expression = "";
            cGridColumn30.ReadOnly = true;
            cGridColumn30.Visible = false;
            cGridColumn30.Width = 100;
            cGridColumn30.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn31._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn31._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn31._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn31.AllowFilter = true;
            cGridColumn31.AllowSorting = true;
            cGridColumn31.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn31.ContentType = enGridColumnContentType.Text;
            cGridColumn31.DataPropertyName = "Property2";
            cGridColumn31.DisplayFormat = "";
            cGridColumn31.DisplayName = "COL_PROPERTY2";
            cGridColumn31.DisplayOrder = 30;
            cGridColumn31.Expression = "";
            cGridColumn31.ReadOnly = true;
            cGridColumn31.Visible = false;
            cGridColumn31.Width = 100;
            cGridColumn31.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn32._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn32._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn32._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn32.AllowFilter = true;
            cGridColumn32.AllowSorting = true;
            cGridColumn32.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn32.ContentType = enGridColumnContentType.Text;
            cGridColumn32.DataPropertyName = "Property3";
            cGridColumn32.DisplayFormat = "";
            cGridColumn32.DisplayName = "COL_PROPERTY3";
            cGridColumn32.DisplayOrder = 31;
            cGridColumn32.Expression = "";
            cGridColumn32.ReadOnly = true;
            cGridColumn32.Visible = false;
            cGridColumn32.Width = 100;
            cGridColumn32.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn33._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn33._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn33._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn33.AllowFilter = true;
            cGridColumn33.AllowSorting = true;
            cGridColumn33.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn33.ContentType = enGridColumnContentType.Text;
            cGridColumn33.DataPropertyName = "Property4";
            cGridColumn33.DisplayFormat = "";
            cGridColumn33.DisplayName = "COL_PROPERTY4";
            cGridColumn33.DisplayOrder = 32;
            cGridColumn33.Expression = "";
            cGridColumn33.ReadOnly = true;
            cGridColumn33.Visible = false;
            cGridColumn33.Width = 100;
            cGridColumn33.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn34._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn34._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn34._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn34.AllowFilter = true;
            cGridColumn34.AllowSorting = true;
            cGridColumn34.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn34.ContentType = enGridColumnContentType.Text;
            cGridColumn34.DataPropertyName = "Property5";
            cGridColumn34.DisplayFormat = "";
            cGridColumn34.DisplayName = "COL_PROPERTY5";
            cGridColumn34.DisplayOrder = 33;
            cGridColumn34.Expression = "";
            cGridColumn34.ReadOnly = true;
            cGridColumn34.Visible = false;
            cGridColumn34.Width = 100;
            cGridColumn34.WidthStyle = enColumnWidthStyle.Fixed;
            cGridColumn35._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            cGridColumn35._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
            cGridColumn35._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            cGridColumn35.AllowFilter = true;
            cGridColumn35.AllowSorting = true;
            cGridColumn35.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
            cGridColumn35.ContentType = enGridColumnContentType.Text;
            cGridColumn35.DataPropertyName = "Property6";
            cGridColumn35.DisplayFormat = "";
            cGridColumn35.DisplayName = "COL_PROPERTY6";
            cGridColumn35.DisplayOrder = 34;
            cGridColumn35.Expression = "";
            cGridColumn35.ReadOnly = true;
            cGridColumn35.Visible = false;
            cGridColumn35.Width = 100;
            cGridColumn35.WidthStyle = enColumnWidthStyle.Fixed;
            this.GridInventory._Columns = new CGridColumn[] {
                cGridColumn1,
                cGridColumn2,
                cGridColumn3,
                cGridColumn4,
                cGridColumn5,
                cGridColumn6,
                cGridColumn7,
                cGridColumn8,
                cGridColumn9,
                cGridColumn10,
                cGridColumn11,
                cGridColumn12,
                cGridColumn13,
                cGridColumn14,
                cGridColumn15,
                cGridColumn16,
                cGridColumn17,
                cGridColumn18,
                cGridColumn19,
                cGridColumn20,
                cGridColumn21,
                cGridColumn22,
                cGridColumn23,
                cGridColumn24,
                cGridColumn25,
                cGridColumn26,
                cGridColumn27,
                cGridColumn28,
                cGridColumn29,
                cGridColumn30,
                cGridColumn31,
                cGridColumn32,
                cGridColumn33,
                cGridColumn34,
                cGridColumn35};
            this.GridInventory._HeadingText = "INVENTORY";
            this.GridInventory._SelectedFilter = null;
            this.GridInventory._SettingsFileName = "ItemStockInventoryControl";
            this.GridInventory._ShowColumnsButton = true;
            this.GridInventory._ShowDeleteButton = false;
            this.GridInventory._ShowEditButton = false;
            this.GridInventory._ShowNewButton = false;
            this.GridInventory._ShowOkButton = false;
            this.GridInventory._ShowOnlineButton = false;
            this.GridInventory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInventory.IsActiveAcontrol = false;
            this.GridInventory.Location = new System.Drawing.Point(0, 0);
            this.GridInventory.Margin = new System.Windows.Forms.Padding(0);
            this.GridInventory.MinimumSize = new System.Drawing.Size(117, 115);
            this.GridInventory.Name = "GridInventory";
            this.GridInventory.Size = new System.Drawing.Size(700, 450);
            this.GridInventory.TabIndex = 1;
            this.GridInventory._OnGridViewLoad += new GridViewPagedLoad(this.GridInventory__OnGridViewLoad);
            this.GridInventory._OnGridViewPageDataNeeded += new GridViewPagedDataNeeded(this.GridInventory__OnPageDataNeeded);
            this.GridInventory._OnGridViewFilter += new GridViewPagedFilter(this.GridInventory__OnGridViewFilter);
            this.GridInventory._OnPrintData += new PrintData(this.GridInventory__OnPrintData);
            this.GridInventory._OnViewButtonClicked += new ViewButtonClicked(this.GridInventory__OnViewButtonClicked);
            this.GridInventory._OnRowDoubleClicked += new RowDoubleClicked(this.GridInventory__OnRowDoubleClicked);
            // 
            // ItemStockInventoryControlEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridInventory);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemStockInventoryControlEx";
            this.Size = new System.Drawing.Size(700, 450);
            this.Load += new System.EventHandler(this.ItemStockInventoryControlEx_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

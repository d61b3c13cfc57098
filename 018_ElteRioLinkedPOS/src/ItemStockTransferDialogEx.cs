/*
 * Edits one stock transfer. Load either reloads the transfer the caller set or builds a NEW one,
 * then fills a per-item summary grid and a per-batch details grid and marks the destination
 * offices. Items come in through the lookup box (queued and drained by a timer), the quick item
 * list or a file import, and each path splits quantities over batches oldest first in
 * CreateStockTransferDetails. Each row's Tag holds its VMItemStockTransferDetails and two row maps
 * find rows by entry, while m_ItemStockTransfer.ItemStockTransferDetails holds the lines that get
 * saved. EnableDisableControls maps status and permissions onto the action buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;

using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class ItemStockTransferDialogEx : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Column index of the delete image column in the summary grid. Load adds that column
        /// before any data column, and only when the transfer is editable, so index 0 is the delete
        /// cell only in that case; in read-only mode index 0 is the item code, and CellMouseUp
        /// returns before looking at it. OnCellValueChanged also uses this value as the header row
        /// index.
        /// </summary>
        public const int CELL_INDEX_DEL = 0;

        /// <summary>
        /// Static, so one lock object serves every instance of this form; verify, approve and
        /// dispatch each hold it while they re-read the stored transfer, check its status and call
        /// the server.
        /// </summary>
        private static readonly object SyncLocker = new object();

        #region Events

        /// <summary>
        /// Raised with no arguments after btnSave_Click gets OK from SaveTransferOrder, just before
        /// the form closes.
        /// </summary>
        public event OKDialog OnOKDialog;
        /// <summary>
        /// Raised by the Close button handler only; closing the window any other way does not raise
        /// it.
        /// </summary>
        public event CancelDialog OnCancelDialog;
        /// <summary>
        /// Raised after VerifyStockTransfer returns OK, just before Close.
        /// </summary>
        public event VerifyDialog OnVerifyDialog;
        /// <summary>
        /// Raised after ApproveStockTransfer returns OK and the worker task caught no exception.
        /// </summary>
        public event ApproveDialog OnApproveDialog;
        /// <summary>
        /// Raised after DispatchStockTransfer returns OK, just before Close.
        /// </summary>
        public event DispatchDialog OnDispatchDialog;
        #endregion Events

        #region Properties

        /// <summary>
        /// Backing field for the transfer being edited. The caller may set it through
        /// ItemStockTransfer before the form loads. Load then either refills it through the ref
        /// argument of GetItemsStockTransfer or assigns a freshly built NEW transfer to it.
        /// </summary>
        private VMItemStockTransfers m_ItemStockTransfer;
        /// <summary>
        /// 
        /// </summary>
        public VMItemStockTransfers ItemStockTransfer
        {
            // A null value at load time means a new transfer: Load builds one, asks the server for
            // the next serial number and unlocks editing.
            get { return m_ItemStockTransfer; }
            set { m_ItemStockTransfer = value; }
        }

        #endregion Properties

        #region Variables

        /// <summary>
        /// 
        /// </summary>
        Queue<string> ItemsQueue = new Queue<string>();
        /// <summary>
        /// 
        /// </summary>
        System.Windows.Forms.Timer timerAddItem = new System.Windows.Forms.Timer() { Enabled = true, Interval = 250 };


        /// <summary>
        /// 
        /// </summary>
        List<VMOrgOffices> OrganizationOffices = new List<VMOrgOffices>();
        /// <summary>
        /// 
        /// </summary>
        bool m_IsReadOnly = true;
        /// <summary>
        /// 
        /// </summary>

        private bool IsDetailsTabVisited;

        /// <summary>
        /// 
        /// </summary>
        Dictionary<VMItemStockTransferDetails, iGRow> m_ItemStockTransferDetailRowMap = new Dictionary<VMItemStockTransferDetails, iGRow>();
        /// <summary>
        /// 
        /// </summary>
        Dictionary<VMItemStockTransferDetails, iGRow> m_ItemStockTransferSummaryRowMap = new Dictionary<VMItemStockTransferDetails, iGRow>();


        #endregion Variables

        #region Constructor

        /// <summary>
        /// 
        /// </summary>
        public ItemStockTransferDialogEx()
        {
            CLocale.SetLayout(this);

            InitializeComponent();

            // The delete icon is the only image in the list, so its index is 0, which is the
            // ImageIndex AddUpdateStockTransferSummaryItem puts on each delete cell. Only the
            // summary grid gets this list, because the details grid has no delete column.
            var itemsImageList = new System.Windows.Forms.ImageList() { ImageSize = new System.Drawing.Size(24, 24) };
            itemsImageList.Images.Add(Properties.Resources.delete2_24x24);
            this.GridItemStockTransferSummary.ImageList = itemsImageList;

            // The timer is created enabled with a 250 ms interval in its field initializer, so
            // from here on timerAddItems_Tick drains ItemsQueue four times a second. A
            // System.Windows.Forms.Timer raises Tick on the UI thread, so the handler can touch
            // the grids directly.
            this.timerAddItem.Tick += timerAddItems_Tick;
        }

        #endregion Constructor

        #region Form Events

        /// <summary>
        /// Builds the dialog state in a fixed order: localise captions, lock the buttons, decide
        /// editability, define the grid columns (which depend on that decision), fill the transfer
        /// and its grids, load the offices and their selection, then let EnableDisableControls set
        /// the final button states.
        /// </summary>
        private void ItemStockTransferDetailsDialogEx_Load(object sender, EventArgs e)
        {
            // Skips all runtime work when the form is hosted by the designer, since the steps
            // below call the server and the cache.
            if (this.DesignMode) { return; }

			// The heading's Text holds a resource key, and the window title gets the localised
			// text for it.
			this.Text = CLocale.GetTextByName(this.lblHeading.Text);

            // Each tool strip item's design-time Text is a key; the localised result is written to
            // both Text and ToolTipText in one chained assignment.
            this.btnAddItemsSummary.Text = this.btnAddItemsSummary.ToolTipText = CLocale.GetTextByName(this.btnAddItemsSummary.Text);
            this.ddImportExportSummary.Text = this.ddImportExportSummary.ToolTipText = CLocale.GetTextByName(this.ddImportExportSummary.Text);
            this.btnImportItemsSummary.Text = this.btnImportItemsSummary.ToolTipText = CLocale.GetTextByName(this.btnImportItemsSummary.Text);

            this.btnAddItemsDetails.Text = this.btnAddItemsDetails.ToolTipText = CLocale.GetTextByName(this.btnAddItemsDetails.Text);
            this.ddImportExportDetails.Text = this.ddImportExportDetails.ToolTipText = CLocale.GetTextByName(this.ddImportExportDetails.Text);
            this.btnImportItemsDetails.Text = this.btnImportItemsDetails.ToolTipText = CLocale.GetTextByName(this.btnImportItemsDetails.Text);

            // Summary Grid Additional Options
            this.GridItemStockTransferSummary_btnOptions.Text = this.GridItemStockTransferSummary_btnOptions.ToolTipText = CLocale.GetTextByName(this.GridItemStockTransferSummary_btnOptions.Text);
            this.GridItemStockTransferSummary_btnOptions_PrintGrid.Text = this.GridItemStockTransferSummary_btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(this.GridItemStockTransferSummary_btnOptions_PrintGrid.Text);
            this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Text = this.GridItemStockTransferSummary_btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(this.GridItemStockTransferSummary_btnOptions_ExportToExcel.Text);

            // Detail Grid Additional Options
            this.GridItemStockTransferDetails_btnOptions.Text = this.GridItemStockTransferDetails_btnOptions.ToolTipText = CLocale.GetTextByName(this.GridItemStockTransferDetails_btnOptions.Text);
            this.GridItemStockTransferDetails_btnOptions_PrintGrid.Text = this.GridItemStockTransferDetails_btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(this.GridItemStockTransferDetails_btnOptions_PrintGrid.Text);
            this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Text = this.GridItemStockTransferDetails_btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(this.GridItemStockTransferDetails_btnOptions_ExportToExcel.Text);

            // Everything starts locked; the editability check below and EnableDisableControls at
            // the end re-enable what the status allows.
            this.fldReferenceNumber._ReadOnly = true;
            this.btnVerifyStockTransfer.Enabled = false;
            this.btnApprovedStockTransfer.Enabled = false;
            this.btnPrint.Enabled = false;
            this.btnSave.Enabled = false;

            // A new transfer (null) or one still NEW or VERIFIED is editable: m_IsReadOnly turns
            // false and the delete image column is added. It has to be added before the data
            // columns so that it takes index CELL_INDEX_DEL; in every other status the column is
            // absent and the grid starts with ItemCode.
            if ((this.ItemStockTransfer == null) || (this.ItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.NEW) || (this.ItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.VERIFIED)){
                this.m_IsReadOnly = false;
                this.GridItemStockTransferSummary.AddImageColumn("DeleteRecord", Cursors.Hand, false);
            }

            // Summary grid columns, one row per item. The Count aggregate on the code column
            // counts item rows, and the keys given here are the ones SetCellValue uses in
            // AddUpdateStockTransferSummaryItem.
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_CODE"), Key = "ItemCode", DataPropertyName = "ItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true, Summary = iGAggregateFunction.Count });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"), Key = "InternationalItemCode", DataPropertyName = "InternationalItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"), Key = "InternalItemCode", DataPropertyName = "InternalItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_NAME"), Key = "ItemName", DataPropertyName = "ItemName", Width = 200, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            // Description and unit of measure are defined with width 0, so their cells still
            // receive values while the columns start at zero width.
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"), Key = "ItemDescription", DataPropertyName = "ItemDescription", Width = 0, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_UOM"), Key = "UnitOfMeasureName", DataPropertyName = "UnitOfMeasureName", Width = 0, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            // DataFormat builds a fixed-decimal pattern from CLocale.DigitsAfterDecimalInQuantity:
            // with 2 the string is "0." + "00" = "0.00", so 3.5 is shown as 3.50.
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_STOCK_AVAILABLE"), Key = "StockAvailable", DataPropertyName = "StockAvailable", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0') });
            // StockTransferred is the only summary column whose ReadOnly follows m_IsReadOnly, so
            // it is the one cell a user can edit, and edits reach
            // GridItemStockTransferSummary_OnCellValueChanged. ApplyToAllCellsButton and the Sum
            // aggregate apply to this column alone.
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_STOCK_TRANSFER"), Key = "StockTransferred", DataPropertyName = "StockTransferred", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = this.m_IsReadOnly, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), ApplyToAllCellsButton = true, Summary = iGAggregateFunction.Sum });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_CATEGORY"), Key = "CategoryName", DataPropertyName = "CategoryName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SUBCATEGORY"), Key = "SubCategoryName", DataPropertyName = "SubCategoryName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_BRAND"), Key = "BrandName", DataPropertyName = "BrandName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_MANUFACTURER"), Key = "ManufacturerName", DataPropertyName = "ManufacturerName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_COLOR"), Key = "ItemColor", DataPropertyName = "ItemColor", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SIZE"), Key = "ItemSize", DataPropertyName = "ItemSize", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FOR_GNDR_GP"), Key = "ForGenderGroup", DataPropertyName = "ForGenderGroup", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FOR_AGE_GP"), Key = "ForAgeGroup", DataPropertyName = "ForAgeGroup", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FOR_SEASON"), Key = "ForSeason", DataPropertyName = "ForSeason", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FORMULA"), Key = "ItemFormula", DataPropertyName = "ItemFormula", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_INGREDIENTS"), Key = "ItemIngredients", DataPropertyName = "ItemIngredients", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_QUALITY_GP"), Key = "QualityGroup", DataPropertyName = "QualityGroup", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_RACK"), Key = "ItemRack", DataPropertyName = "ItemRack", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SER_NO1"), Key = "SerialNumber1", DataPropertyName = "SerialNumber1", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SER_NO2"), Key = "SerialNumber2", DataPropertyName = "SerialNumber2", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SER_NO3"), Key = "SerialNumber3", DataPropertyName = "SerialNumber3", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SEARCH_TAGS"), Key = "ItemTags", DataPropertyName = "ItemTags", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY1"), Key = "Property1", DataPropertyName = "Property1", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY2"), Key = "Property2", DataPropertyName = "Property2", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY3"), Key = "Property3", DataPropertyName = "Property3", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY4"), Key = "Property4", DataPropertyName = "Property4", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY5"), Key = "Property5", DataPropertyName = "Property5", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferSummary.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY6"), Key = "Property6", DataPropertyName = "Property6", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });

            // The details grid has the same keys in the same order, but every column is read-only,
            // StockTransferred included; its lines change only through the summary grid handlers,
            // the lookup box, the item list and the import.
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_CODE"), Key = "ItemCode", DataPropertyName = "ItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true, Summary = iGAggregateFunction.Count });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"), Key = "InternationalItemCode", DataPropertyName = "InternationalItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"), Key = "InternalItemCode", DataPropertyName = "InternalItemCode", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_NAME"), Key = "ItemName", DataPropertyName = "ItemName", Width = 200, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"), Key = "ItemDescription", DataPropertyName = "ItemDescription", Width = 0, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_UOM"), Key = "UnitOfMeasureName", DataPropertyName = "UnitOfMeasureName", Width = 0, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_STOCK_AVAILABLE"), Key = "StockAvailable", DataPropertyName = "StockAvailable", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0') });
            // Sums the transferred quantity over all batch lines, which equals the summary grid's
            // sum when each summary row is the merge of its item's lines.
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_STOCK_TRANSFER"), Key = "StockTransferred", DataPropertyName = "StockTransferred", Width = 100, TextAlignment = iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), Summary = iGAggregateFunction.Sum });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_CATEGORY"), Key = "CategoryName", DataPropertyName = "CategoryName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SUBCATEGORY"), Key = "SubCategoryName", DataPropertyName = "SubCategoryName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_BRAND"), Key = "BrandName", DataPropertyName = "BrandName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_MANUFACTURER"), Key = "ManufacturerName", DataPropertyName = "ManufacturerName", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_COLOR"), Key = "ItemColor", DataPropertyName = "ItemColor", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SIZE"), Key = "ItemSize", DataPropertyName = "ItemSize", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FOR_GNDR_GP"), Key = "ForGenderGroup", DataPropertyName = "ForGenderGroup", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FOR_AGE_GP"), Key = "ForAgeGroup", DataPropertyName = "ForAgeGroup", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FOR_SEASON"), Key = "ForSeason", DataPropertyName = "ForSeason", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_FORMULA"), Key = "ItemFormula", DataPropertyName = "ItemFormula", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_INGREDIENTS"), Key = "ItemIngredients", DataPropertyName = "ItemIngredients", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_QUALITY_GP"), Key = "QualityGroup", DataPropertyName = "QualityGroup", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_RACK"), Key = "ItemRack", DataPropertyName = "ItemRack", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SER_NO1"), Key = "SerialNumber1", DataPropertyName = "SerialNumber1", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SER_NO2"), Key = "SerialNumber2", DataPropertyName = "SerialNumber2", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SER_NO3"), Key = "SerialNumber3", DataPropertyName = "SerialNumber3", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_SEARCH_TAGS"), Key = "ItemTags", DataPropertyName = "ItemTags", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY1"), Key = "Property1", DataPropertyName = "Property1", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY2"), Key = "Property2", DataPropertyName = "Property2", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY3"), Key = "Property3", DataPropertyName = "Property3", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY4"), Key = "Property4", DataPropertyName = "Property4", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY5"), Key = "Property5", DataPropertyName = "Property5", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });
            this.GridItemStockTransferDetails.AddColumn(new iGridEx.iGridColDef { HeaderText = CLocale.GetTextByName("COL_PROPERTY6"), Key = "Property6", DataPropertyName = "Property6", Width = 100, TextAlignment = iGContentAlignment.MiddleLeft, ReadOnly = true });


            // Existing transfer: the header fields are filled from the object the caller passed,
            // before the reload below replaces it.
            if (this.ItemStockTransfer != null)
            {
                this.btnPrint.Enabled = true;
                this.fldTransferSerialNumber._Value = this.ItemStockTransfer.TransferSerialNumber;
                this.fldReferenceNumber._Value = this.ItemStockTransfer.TransferReferenceNumber;
                this.fldCreateDate._Value = CFormatHelper.FormDateTime(this.ItemStockTransfer.CreatedDate, CLocale.DateTimeFormat);

                #region Item Stock Transfer Details

                // Reloads the full transfer by its id. The ref argument lets the call replace
                // m_ItemStockTransfer, and this is how the detail lines arrive.
                CClientContext.Current.LinkedPOS.GetItemsStockTransfer(m_ItemStockTransfer.ItemStockTransferIdPK, ref m_ItemStockTransfer);
                // The null-conditional chain turns a missing transfer or a missing list into null,
                // and null > 0 is false, so in that case nothing is filled.
                if (m_ItemStockTransfer?.ItemStockTransferDetails?.Count > 0)
                {
                    VMItemStockTransferDetails itemStockTransferDetail = null;
                    // Maps item id to one merged summary entry. OrdinalIgnoreCase makes ids that
                    // differ only in case share one row, matching the case-insensitive id compares
                    // used elsewhere in the dialog.
                    Dictionary<String, VMItemStockTransferDetails> stockTransferSummaryMap = new Dictionary<string, VMItemStockTransferDetails>(StringComparer.OrdinalIgnoreCase);

                    // The loop bound is captured once in index. Each detail line goes straight to
                    // the details grid, and its item's summary entry is then created or grown and
                    // redrawn.
                    for (int index = m_ItemStockTransfer.ItemStockTransferDetails.Count, j = 0; j < index; j++)
                    {
                        itemStockTransferDetail = m_ItemStockTransfer.ItemStockTransferDetails[j];
                        this.AddUpdateStockTransferDetailItem(itemStockTransferDetail);
                        if (!stockTransferSummaryMap.ContainsKey(itemStockTransferDetail.ItemIdFK))
                        {
                            // For an item's first line, the summary entry is a new
                            // VMItemStockTransferDetails filled from this line by
                            // CValueIjector.InjectFrom. Later additions therefore change the entry
                            // object and not the line object.
                            stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK] = CValueIjector.InjectFrom<VMItemStockTransferDetails>(new VMItemStockTransferDetails(), itemStockTransferDetail);
                        }
                        else
                        {
                            var stockTransferItem = stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK];
                            // Available stock keeps adding up while both sides have a value. It
                            // becomes null as soon as either side is null and stays null for later
                            // lines, because the check then fails. Example: lines with available 5
                            // and 3 and transferred 5 and 2 give one summary entry with available
                            // 8 and transferred 7.
                            stockTransferItem.StockAvailable = ((stockTransferItem.StockAvailable != null) && (itemStockTransferDetail.StockAvailable != null)) ? stockTransferItem.StockAvailable.Value + itemStockTransferDetail.StockAvailable.Value : (decimal?)null;
                            stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK].StockTransferred += itemStockTransferDetail.StockTransferred;
                        }
                        // Called for every line. The first call for an item adds a row; later
                        // calls find that row through m_ItemStockTransferSummaryRowMap by the same
                        // entry object and rewrite its cells.
                        this.AddUpdateStockTransferSummaryItem(stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK]);
                    }
                }
                #endregion Item Stock Transfer Details
            }
            else
            {
                // 1 is the starting value handed by ref to GetNextStockTransferSerialNumber.
                Int32 nextSerialNumber = 1;
                CClientContext.Current.LinkedPOS.GetNextStockTransferSerialNumber(ref nextSerialNumber);
                // New transfer: a GUID id, the serial number above, the current user's office as
                // source, the current user as creator and modifier, and NEW in both status fields.
                // TransferReferenceNumber takes the field value, which is still the designer's
                // empty string here; later saves copy the field again.
                this.m_ItemStockTransfer = new VMItemStockTransfers { Action = enAction.None, ItemStockTransferIdPK = Guid.NewGuid().ToString(), TransferSerialNumber = nextSerialNumber, TransferReferenceNumber = this.fldReferenceNumber._Value, TransferFromOfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, TransferFromOfficeCode = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeCode, TransferFromOfficeName =  CClientContext.Current.LinkedPOS.CurrentUser.CurrentOfficeName, CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId, CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName, CreatedDate = CUtility.GetCurrentDateTime(), ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId, ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName, ModifiedDate = CUtility.GetCurrentDateTime(), ItemStockTransferStatusIdFK = (int)enItemStockTransferStatus.NEW, BranchStockTransferStatusIdFK = (int)enItemStockTransferStatus.NEW };

                this.fldTransferSerialNumber._Value = this.m_ItemStockTransfer.TransferSerialNumber;
                // Reads the property, which now returns the new object assigned just above.
                this.fldCreateDate._Value = CFormatHelper.FormDateTime(this.ItemStockTransfer.CreatedDate, CLocale.DateTimeFormat);
            }


            // -----------------------------------
            // Populate Offices
            // -----------------------------------
            CClientContext.Current.LinkedPOS.GetOfficesList(ref this.OrganizationOffices, null);

            // The entry with OfficeIdPK -1 is dropped from the destination list so it cannot be
            // chosen; FirstOrDefault means at most one such entry is removed.
            ElteRio.LinkedPOS.IntegrationKit.VMOrgOffices currentOffice = this.OrganizationOffices.FirstOrDefault(ofc => ofc.OfficeIdPK == -1);
            if (currentOffice != null) { this.OrganizationOffices.Remove(currentOffice); }

            // Restores which offices are selected. The JSON list of office codes wins when
            // present, otherwise the single TransferToOfficeCode is used. Codes are matched
            // case-insensitively, and a code with no matching office is skipped without a message.
            if (this.m_ItemStockTransfer != null)
            {
                if (!string.IsNullOrWhiteSpace(this.m_ItemStockTransfer.TransferToMultipleOffices))
                {
                    // The stored value is a JSON array of office codes, the same shape that
                    // SaveTransferOrder and MatchTransferItemStockBatches write.
                    List<string> multiOffices = JsonConvert.DeserializeObject<List<String>>(this.m_ItemStockTransfer.TransferToMultipleOffices);
                    if ((multiOffices != null) && (multiOffices.Count > 0))
                    {
                        ElteRio.LinkedPOS.IntegrationKit.VMOrgOffices foundStockTransfer = null;
                        foreach (string officeCode in multiOffices)
                        {
                            foundStockTransfer = this.OrganizationOffices.FirstOrDefault(br => string.Compare(br.OfficeCode, officeCode, true) == 0);
                            if (foundStockTransfer != null) { foundStockTransfer.IsSelected = true; }
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(this.m_ItemStockTransfer.TransferToOfficeCode))
                {
                    ElteRio.LinkedPOS.IntegrationKit.VMOrgOffices foundStockTransfer = this.OrganizationOffices.FirstOrDefault(br => string.Compare(br.OfficeCode, this.m_ItemStockTransfer.TransferToOfficeCode, true) == 0);
                    if (foundStockTransfer != null) { foundStockTransfer.IsSelected = true; }
                }
            }

            // Runs after m_ItemStockTransfer has been set on both paths, because it reads the
            // status and the detail line count.
            EnableDisableControls();

            // Saved form properties are applied last, after the columns exist; FormClosing saves
            // them again.
            FormsManager.ApplyFormProperties(this.GetType(), this);
        }

        /// <summary>
        /// Saves form properties on every close path, including the Close calls in the button
        /// handlers.
        /// </summary>
        private void ItemStockTransferDialogEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(this.GetType(), this);
        }

        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTab.SelectedTab == this.tabDetails)
            {
                IsDetailsTabVisited = true;
            }
        }

        /// <summary>
        /// Enter hands the typed code or name to ItemsQueue instead of looking it up here. The box
        /// is cleared and keeps focus, so the next entry can be typed or scanned at once. The
        /// lookup boxes on both tabs share this handler.
        /// </summary>
        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                var txtControl = sender as System.Windows.Forms.ToolStripTextBox;
                if (txtControl != null)
                {
                    this.ItemsQueue.Enqueue(txtControl.Text);
                    txtControl.Text = "";
                    txtControl.Focus();
                }
            }
        }

        /// <summary>
        /// Drains every queued entry. Each entry is trimmed, skipped if blank, and looked up as a
        /// sellable item, first by code and then by name. An item already in the summary grid has
        /// its quantity raised by DefaultSellingQuantity and its batch lines rebuilt. A new item
        /// goes through MatchTransferItemStockBatches, which also saves.
        /// </summary>
        private void timerAddItems_Tick(object sender, EventArgs e)
        {
            VMItem itemMaster = null;
            string item = string.Empty;
            while (this.ItemsQueue.Count > 0)
            {
                item = this.ItemsQueue.Dequeue();
                item = item.Trim();
                itemMaster = null;

                if (!string.IsNullOrWhiteSpace(item))
                {
                    // The code lookup wins; the name lookup runs only when no item has that code.
                    if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(item) != null)
                    {
                        itemMaster = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(item);
                    }
                    else if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(item) != null)
                    {
                        itemMaster = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(item);
                    }

                    if (itemMaster != null)
                    {
                        // Check Available Stock
                        decimal availableStock = Decimal.Zero;
                        List<VMItemStock> itemsStockBatchesList = null;
                        // Available stock is the sum over all of the item's batches. With no
                        // batches it stays zero, so any positive quantity fails the check below.
                        CClientContext.Current.LinkedPOS.GetItemStockBatchesList(itemMaster.ItemIdPK, null, ref itemsStockBatchesList);
                        if (itemsStockBatchesList?.Count > 0)
                        {
                            availableStock = itemsStockBatchesList.Sum(isb => isb.StockAvailable);
                        }

                        decimal newStockTransferQtyToAdd = Decimal.Zero;
                        iGRow row = null;
                        VMItemStockTransferDetails stockTransferItemDetail = null;
                        VMItemStockTransferDetails stockTransferSummaryItemDetail = null;
                        // Finds the item's existing summary row by case-insensitive id; row keeps
                        // the iGRow so the summary can be redrawn in place.
                        for (int index = this.GridItemStockTransferSummary.Rows.Count, j = 0; j < index; j++)
                        {
                            stockTransferItemDetail = this.GridItemStockTransferSummary.Rows[j].Tag as VMItemStockTransferDetails;
                            if (string.Compare(itemMaster.ItemIdPK, stockTransferItemDetail.ItemIdFK, true) == 0)
                            {
                                stockTransferSummaryItemDetail = stockTransferItemDetail;
                                row = this.GridItemStockTransferSummary.Rows[j];

                                // Example: 4 already transferred and a DefaultSellingQuantity of 1
                                // give 5.
                                newStockTransferQtyToAdd = stockTransferItemDetail.StockTransferred + itemMaster.DefaultSellingQuantity;
                                break;
                            }
                        }

                        // Existing-item path: validate, update the summary entry, then replace all
                        // of the item's detail lines with a fresh oldest-first split.
                        if (stockTransferSummaryItemDetail != null)
                        {
                            // Validate Available Stock
                            if (newStockTransferQtyToAdd > availableStock)
                            {
                                Msg.Err(CLocale.GetTextByName("ERR_AVAILABLE_QTY_LT_TRANSFER_QTY", "Available quantity is less than transfer quantity."));
                                // This is a return, not a continue: the remaining queue entries
                                // stay queued and are handled on the next tick. Example: with 4
                                // available and a new total of 5, the error is shown and
                                // StockTransferred stays at 4.
                                return;
                            }
                            stockTransferSummaryItemDetail.StockTransferred = newStockTransferQtyToAdd;

                            // insertIndex records the position of the item's first detail row, so
                            // the new lines take the same place in the details grid.
                            int insertIndex = -1;
                            VMItemStockTransferDetails stockTransferDetailItem = null;
                            // Removes each of this item's detail rows from both the model list and
                            // the grid; index-- rechecks the same position after RemoveAt shifts
                            // the following rows up.
                            for (int index = 0; index < this.GridItemStockTransferDetails.Rows.Count; index++)
                            {
                                stockTransferDetailItem = this.GridItemStockTransferDetails.Rows[index].Tag as VMItemStockTransferDetails;
                                if (string.Compare(itemMaster.ItemIdPK, stockTransferDetailItem.ItemIdFK, true) == 0)
                                {
                                    if (insertIndex == -1) { insertIndex = index; }
                                    this.m_ItemStockTransfer.ItemStockTransferDetails.Remove(stockTransferDetailItem);
                                    this.GridItemStockTransferDetails.Rows.RemoveAt(this.GridItemStockTransferDetails.Rows[index].Index);
                                    index--;
                                }
                            }

                            // Create Transfer
                            List<VMItemStockTransferDetails> itemStockTransferDetails = new List<VMItemStockTransferDetails>();
                            // Splits the new total over the batches fetched above. The return
                            // value is ignored here because the total has already passed the check
                            // against their sum.
                            this.CreateStockTransferDetails(itemMaster, newStockTransferQtyToAdd, itemsStockBatchesList, itemStockTransferDetails);

                            #region Update Grid
                            // Redraws the existing summary row with the raised quantity.
                            this.AddUpdateStockTransferSummaryItem(stockTransferSummaryItemDetail, row);

                            iGRow newRowItem = null;
                            // The new lines are added to the model list as well as to the details
                            // grid, so every save path stores them.
                            for (int index = 0; index < itemStockTransferDetails.Count; index++)
                            {
                                // Each new row is inserted at insertIndex, and the index then
                                // moves on by one, so the lines keep the oldest-first order that
                                // CreateStockTransferDetails produced. Example: if the first old
                                // row was at 3, two new lines land at 3 and 4.
                                newRowItem = this.GridItemStockTransferDetails.Rows.Insert(insertIndex);
                                this.AddUpdateStockTransferDetailItem(itemStockTransferDetails[index], newRowItem);
                                this.m_ItemStockTransfer.ItemStockTransferDetails.Add(itemStockTransferDetails[index]);
                                insertIndex++;
                            }
                            #endregion Update Grid
                        }
                        else
                        {
                            // New item: a separate VMItem is filled from the cached item, so
                            // setting Quantity on the next line does not touch the object the
                            // cache returned.
                            itemMaster = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemMaster);
                            itemMaster.Quantity = itemMaster.DefaultSellingQuantity;
                            // Unlike the existing-item path, this adds lines without clearing
                            // anything and ends with SaveUpdateStockTransfer.
                            this.MatchTransferItemStockBatches(new List<VMItem> { (VMItem)(itemMaster) });
                        }

                    }
                    else
                    {
                        // The message shows the trimmed entry; this branch is reached only for
                        // non-blank entries with no code or name match.
                        Msg.Err($"{item} not found.");
                    }
                }
            }
        }

        #endregion Form Events

        #region Item List

        /// <summary>
        /// Opens the quick item list preloaded with the current summary items and their quantities,
        /// then rebuilds the whole transfer from what the user confirms.
        /// </summary>
        private void btnAddItems_Click(object sender, EventArgs e)
        {
            List<VMItem> itemList = new List<VMItem>();

            VMItem itemMaster = null;
            VMItemStockTransferDetails stockTransferItemDetail = null;
            foreach (iGRow stockTransferItemDetailRow in this.GridItemStockTransferSummary.Rows)
            {
                // Each summary row's Tag is the merged entry, so the quantity handed to the dialog
                // is the item's total over all its batches.
                stockTransferItemDetail = stockTransferItemDetailRow.Tag as VMItemStockTransferDetails;
                itemMaster = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(stockTransferItemDetail.ItemIdFK);
                // A fresh VMItem per row keeps the cache's item objects free of the Quantity set
                // on the next line.
                itemMaster = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemMaster);
                itemMaster.Quantity = stockTransferItemDetail.StockTransferred;
                itemList.Add(itemMaster);
            }


            // The dialog receives ValidateAvailableStock true and DefaultQuantity zero. A cancel
            // or an empty selection returns before anything is cleared, so the transfer stays as
            // it was.
            using (var quickItemListDialogEx = new QuickItemListDialog() { _SelectedItemsList = itemList, ValidateAvailableStock = true, DefaultQuantity = Decimal.Zero })
            {
                if (quickItemListDialogEx.ShowDialog(this) != DialogResult.OK) { return; }
                if ((quickItemListDialogEx._SelectedItemsList == null) || (quickItemListDialogEx._SelectedItemsList.Count == 0)) { return; }
                itemList = quickItemListDialogEx._SelectedItemsList;
            }


            // The rebuild starts from nothing: both row maps, both grids and the model's detail
            // list are cleared together so none of them keeps a stale row or line.
            // MatchTransferItemStockBatches then refills all of them and saves.
            this.m_ItemStockTransferDetailRowMap.Clear();
            this.m_ItemStockTransferSummaryRowMap.Clear();

            this.GridItemStockTransferDetails.Rows.Clear();
            this.GridItemStockTransferSummary.Rows.Clear();
            m_ItemStockTransfer.ItemStockTransferDetails.Clear();

            this.MatchTransferItemStockBatches(itemList);
        }

        /// <summary>
        /// Imports quantities from a CSV file, a text file or an Excel sheet chosen in
        /// ImportStockTransferStep1Dialog and replaces the transfer's lines with them.
        /// </summary>
        private void btnImportItems_Click(object sender, EventArgs e)
        {
            #region Item Import

            String selectedSourceType = "";
            String selectedFileName = "";
            Boolean findItemByItemCode = false;
            Boolean findItemByItemName = false;
            Boolean includeItemsWithZeroQuantity = false;

            using (ImportStockTransferStep1Dialog frmStep1 = new ImportStockTransferStep1Dialog())
            {
                // Cancelling step 1 is the only exit that leaves the current lines untouched.
                if (frmStep1.ShowDialog(this) != DialogResult.OK) { return; }
                selectedSourceType = frmStep1.SelectedSourceType;
                selectedFileName = frmStep1.SelectedFileName;
                findItemByItemCode = frmStep1.FindItemByItemCode;
                findItemByItemName = frmStep1.FindItemByItemName;
                includeItemsWithZeroQuantity = frmStep1.IncludeItemsWithZeroQuantity;
            }

            List<VMItem> itemsList = null;
            // The file must exist and the source type must be one of the three names, compared
            // case-insensitively; otherwise itemsList stays null. Each source dialog gets the same
            // options, and its _ItemsList is read after ShowDialog whatever the dialog result.
            if (File.Exists(selectedFileName))
            {
                if (string.Compare(selectedSourceType, "CSV_FILE", true) == 0)
                {
                    using (var frm = new ImportStockTransferFromCSVFileDialog() { SelectedSourceType = selectedSourceType, SelectedFileName = selectedFileName, FindItemByItemCode = findItemByItemCode, FindItemByItemName = findItemByItemName, IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity })
                    {
                        frm.ShowDialog(this);
                        itemsList = frm._ItemsList;
                    }
                }
                else if (string.Compare(selectedSourceType, "TEXT_FILE", true) == 0)
                {
                    using (var frm = new ImportStockTransferFromTextFileDialog() { SelectedSourceType = selectedSourceType, SelectedFileName = selectedFileName, FindItemByItemCode = findItemByItemCode, FindItemByItemName = findItemByItemName, IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity })
                    {
                        frm.ShowDialog(this);
                        itemsList = frm._ItemsList;
                    }
                }
                else if (string.Compare(selectedSourceType, "EXCEL_SHEET", true) == 0)
                {
                    using (var frm = new ImportStockTransferFromExcelSheetDialog() { SelectedSourceType = selectedSourceType, SelectedFileName = selectedFileName, FindItemByItemCode = findItemByItemCode, FindItemByItemName = findItemByItemName, IncludeItemsWithZeroQuantity = includeItemsWithZeroQuantity })
                    {
                        frm.ShowDialog(this);
                        itemsList = frm._ItemsList;
                    }
                }
            }
            #endregion Item Import

            #region Fill Data

            // Merges duplicate items by ItemIdPK, adding quantities onto the first occurrence.
            // Example: two rows for one item with 2 and 3 become one entry of 5. This key match is
            // case-sensitive, unlike the summary merge.
            Dictionary<string, VMItem> itemsMap = new Dictionary<string, VMItem>();
            if (itemsList?.Count > 0)
            {
                foreach (VMItem item in itemsList)
                {
                    if (!itemsMap.ContainsKey(item.ItemIdPK))
                    {
                        itemsMap.Add(item.ItemIdPK, item);
                    }
                    else
                    {
                        itemsMap[item.ItemIdPK].Quantity += item.Quantity;
                    }
                }
            }
            // A null or empty import gives an empty list here.
            itemsList = itemsMap.Values.ToList();

            // The clearing also runs for an empty list. MatchTransferItemStockBatches then returns
            // at once, so the grids and model lines are left empty and nothing is saved.
            this.m_ItemStockTransferDetailRowMap.Clear();
            this.m_ItemStockTransferSummaryRowMap.Clear();

            this.GridItemStockTransferDetails.Rows.Clear();
            this.GridItemStockTransferSummary.Rows.Clear();
            m_ItemStockTransfer.ItemStockTransferDetails.Clear();

            this.MatchTransferItemStockBatches(itemsList);

            #endregion Fill Data
        }

        #endregion Item List

        #region Stock Transfer Summary Grid Events

        /// <summary>
        /// Deletes a summary row when the mouse is released on its delete cell, removes all of that
        /// item's detail lines, rebuilds the row maps and saves through SaveTransferOrder.
        /// </summary>
        private void GridItemStockTransferSummary_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            // Read-only transfers have no delete column, so column 0 there holds data and must be
            // ignored.
            if (this.m_IsReadOnly) { return; }
            if (e.ColIndex != CELL_INDEX_DEL) { return; }

            Int32 index = e.RowIndex;
            if ((index < 0) || (index >= this.GridItemStockTransferSummary.Rows.Count)) { return; }

            VMItemStockTransferDetails stockTransferItemDetail = this.GridItemStockTransferSummary.Rows[index].Tag as VMItemStockTransferDetails;
            // The map is keyed by the entry object, so the entry is dropped before its row goes
            // away.
            if ((stockTransferItemDetail != null) && this.m_ItemStockTransferSummaryRowMap.ContainsKey(stockTransferItemDetail)) { this.m_ItemStockTransferSummaryRowMap.Remove(stockTransferItemDetail); }

            this.GridItemStockTransferSummary.Rows.RemoveAt(index);
            VMItemStockTransferDetails itemStockTransferDetail = null;
            // Rows after the removed one shift up, and the loop re-stores each remaining row under
            // its entry, with BeginUpdate and EndUpdate around the batch of changes.
            if (index < this.GridItemStockTransferSummary.Rows.Count)
            {
                int rowsCount = this.GridItemStockTransferSummary.Rows.Count;
                this.GridItemStockTransferSummary.BeginUpdate();
                for (; index < rowsCount; index++)
                {
                    itemStockTransferDetail = this.GridItemStockTransferSummary.Rows[index].Tag as VMItemStockTransferDetails;
                    if (itemStockTransferDetail != null) { this.m_ItemStockTransferSummaryRowMap[itemStockTransferDetail] = this.GridItemStockTransferSummary.Rows[index]; }
                }
                this.GridItemStockTransferSummary.EndUpdate();
            }

            this.GridItemStockTransferDetails.BeginUpdate();
            // Removes every detail line whose item id matches the deleted row, case-insensitively,
            // from the grid and from the model list; j-- rechecks the slot the next row moves
            // into.
            for (int j = 0; j < this.GridItemStockTransferDetails.Rows.Count; j++)
            {
                itemStockTransferDetail = this.GridItemStockTransferDetails.Rows[j].Tag as VMItemStockTransferDetails;
                if ((itemStockTransferDetail != null) && (string.Compare(itemStockTransferDetail.ItemIdFK, stockTransferItemDetail.ItemIdFK, true) == 0))
                {
                    this.GridItemStockTransferDetails.Rows.RemoveAt(j);
                    m_ItemStockTransfer.ItemStockTransferDetails.Remove(itemStockTransferDetail);
                    j--;
                }
            }

            // The detail map is rebuilt from scratch from the rows that remain, so no entry points
            // at a removed row.
            this.m_ItemStockTransferDetailRowMap.Clear();
            for (int j = 0; j < this.GridItemStockTransferDetails.Rows.Count; j++)
            {
                itemStockTransferDetail = this.GridItemStockTransferDetails.Rows[j].Tag as VMItemStockTransferDetails;
                if (itemStockTransferDetail != null) { this.m_ItemStockTransferDetailRowMap[itemStockTransferDetail] = this.GridItemStockTransferDetails.Rows[j]; }
            }
            this.GridItemStockTransferDetails.EndUpdate();

            // The delete is saved at once. SaveTransferOrder rebuilds the model lines from the
            // details grid, so the grid is what gets stored.
            this.SaveTransferOrder();
        }

        /// <summary>
        /// Handles an edit of the transferred quantity in the summary grid: validates it against
        /// total batch stock, stores it on the summary entry and rebuilds the item's detail lines
        /// at the same position.
        /// </summary>
        private void GridItemStockTransferSummary_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            Int32 rowIndex = e.RowIndex;
            Int32 colIndex = e.ColIndex;
            if ((rowIndex < 0) || (rowIndex >= this.GridItemStockTransferSummary.Rows.Count)) { return; }
            if ((colIndex < 0) || (colIndex >= this.GridItemStockTransferSummary.Cols.Count)) { return; }

            VMItem itemMaster = null;
            Decimal itemTransferQty = Decimal.Zero;

            TenTec.Windows.iGridLib.iGRow row = this.GridItemStockTransferSummary.Rows[rowIndex];
            TenTec.Windows.iGridLib.iGCell cell = this.GridItemStockTransferSummary.Cells[rowIndex, colIndex];
            // Header cell in header row CELL_INDEX_DEL (row 0) of the edited column; its Col.Key
            // names the column.
            TenTec.Windows.iGridLib.iGColHdr colHeader = this.GridItemStockTransferSummary.Header.Cells[CELL_INDEX_DEL, colIndex];
            ElteRio.LinkedPOS.IntegrationKit.VMItemStockTransferDetails itemStockTransferDetail = row.Tag as ElteRio.LinkedPOS.IntegrationKit.VMItemStockTransferDetails;
            if (itemStockTransferDetail == null) { return; }
            itemMaster = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(itemStockTransferDetail.ItemIdFK);
            // Ids not found among sellable items leave the edit unprocessed.
            if (itemMaster == null) { return; }

            if (string.Compare(colHeader.Col.Key, "StockTransferred", true) == 0)
            {
                // CTypeHelper.ToDecimal, with zero as its default, turns the cell value into the
                // quantity.
                itemTransferQty = CTypeHelper.ToDecimal(cell.Value, default(Decimal)).Value;
            }

            // Check Available Stock
            decimal availableStock = Decimal.Zero;
            List<VMItemStock> itemsStockBatchesList = null;
            // Stock is the sum over all batches, and the same list then feeds the oldest-first
            // split, so the check and the split see the same numbers.
            CClientContext.Current.LinkedPOS.GetItemStockBatchesList(itemStockTransferDetail.ItemIdFK, null, ref itemsStockBatchesList);
            if (itemsStockBatchesList?.Count > 0)
            {
                availableStock = itemsStockBatchesList.Sum(isb => isb.StockAvailable);
            }
            // Validate Available Stock
            if (itemTransferQty > availableStock)
            {
                // An over-stock entry puts the previous quantity back into the cell before the
                // error shows. Example: with 10 available, entering 12 restores the old value and
                // changes nothing else.
                cell.Value = itemStockTransferDetail.StockTransferred;
                Msg.Err(CLocale.GetTextByName("ERR_AVAILABLE_QTY_LT_TRANSFER_QTY", "Available quantity is less than transfer quantity."));
                return;
            }
            // The summary entry now holds the accepted quantity; AddUpdateStockTransferSummaryItem
            // below redraws the row from it.
            itemStockTransferDetail.StockTransferred = itemTransferQty;


            // Update Details Grid
            int insertIndex = -1;
            VMItemStockTransferDetails stockTransferDetailItem = null;
            // Same in-place replacement as in the lookup timer: the item's old detail rows leave
            // the grid and the model list, and insertIndex keeps the position of the first one.
            for (int index = 0; index < this.GridItemStockTransferDetails.Rows.Count; index++)
            {
                stockTransferDetailItem = this.GridItemStockTransferDetails.Rows[index].Tag as VMItemStockTransferDetails;
                if (string.Compare(itemMaster.ItemIdPK, stockTransferDetailItem.ItemIdFK, true) == 0)
                {
                    if (insertIndex == -1) { insertIndex = index; }
                    this.m_ItemStockTransfer.ItemStockTransferDetails.Remove(stockTransferDetailItem);
                    this.GridItemStockTransferDetails.Rows.RemoveAt(this.GridItemStockTransferDetails.Rows[index].Index);
                    index--;
                }
            }

            // Create Transfer
            List<VMItemStockTransferDetails> itemStockTransferDetails = new List<VMItemStockTransferDetails>();
            // Any remainder from the split is ignored because the quantity has passed the stock
            // check.
            this.CreateStockTransferDetails(itemMaster, itemTransferQty, itemsStockBatchesList, itemStockTransferDetails);

            // Update Summary Grid
            this.AddUpdateStockTransferSummaryItem(itemStockTransferDetail, row);

            iGRow newRowItem = null;
            for (int index = 0; index < itemStockTransferDetails.Count; index++)
            {
                // New lines go in at the old position in oldest-first order and are added to the
                // model list too, so SaveTransferOrder and the action buttons see them.
                newRowItem = this.GridItemStockTransferDetails.Rows.Insert(insertIndex);
                this.AddUpdateStockTransferDetailItem(itemStockTransferDetails[index], newRowItem);
                this.m_ItemStockTransfer.ItemStockTransferDetails.Add(itemStockTransferDetails[index]);
                insertIndex++;
            }
        }


        /// <summary>
        /// Print preview and Excel export both set the grid title to the localised heading first.
        /// </summary>
        private void GridItemStockTransferSummary_btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            this.GridItemStockTransferSummary.Title = this.lblHeading.Text;
            this.GridItemStockTransferSummary.PrintPreview();
        }

        /// <summary>
        /// Uses the same title as printing, so the exported sheet carries the dialog heading.
        /// </summary>
        private void GridItemStockTransferSummary_btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            this.GridItemStockTransferSummary.Title = this.lblHeading.Text;
            this.GridItemStockTransferSummary.ExportToExcel();
        }
        #endregion Stock Transfer Summary Grid Events

        #region UI Methods

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_ItemStockTransferDetail"></param>
        /// <param name="_GridRow"></param>
        private void AddUpdateStockTransferSummaryItem(VMItemStockTransferDetails _ItemStockTransferDetail, iGRow _GridRow = null)
        {
            // Writes one summary entry into the summary grid. The row is the one passed in, else
            // the row mapped to this entry object, else a new row, so calling it again with the
            // same entry updates the row instead of adding another. A null entry is ignored.
            if (_ItemStockTransferDetail == null) { return; }

            if (_GridRow == null)
            {
                if (this.m_ItemStockTransferSummaryRowMap.ContainsKey(_ItemStockTransferDetail))
                {
                    _GridRow = this.m_ItemStockTransferSummaryRowMap[_ItemStockTransferDetail];
                }
                else
                {
                    _GridRow = this.GridItemStockTransferSummary.AddRow();
                }
            }

            // Editable mode only, because only then does the delete column exist. Its cell gets
            // the list's single image (index 0), centred, read-only and not selectable, and the
            // row is raised to 26 pixels from the 22-pixel default to hold the 24-pixel icon.
            if (!m_IsReadOnly)
            {
                _GridRow.Height = 26;

                iGCell delCell = _GridRow.Cells[CELL_INDEX_DEL];
                delCell.ImageIndex = 0;
                delCell.ReadOnly = iGBool.True;
                delCell.Selectable = iGBool.False;
                delCell.ImageAlign = iGContentAlignment.MiddleCenter;
            }

            // The cell keys match the Key values of the columns added in Load.
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemCode", _ItemStockTransferDetail.ItemCode);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "InternationalItemCode", _ItemStockTransferDetail.InternationalItemCode);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "InternalItemCode", _ItemStockTransferDetail.InternalItemCode);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemName", _ItemStockTransferDetail.ItemName);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemDescription", _ItemStockTransferDetail.ItemDescription);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "UnitOfMeasureName", _ItemStockTransferDetail.UnitOfMeasureName);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "StockAvailable", _ItemStockTransferDetail.StockAvailable);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "StockTransferred", _ItemStockTransferDetail.StockTransferred);

            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "CategoryName", _ItemStockTransferDetail.CategoryName);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "SubCategoryName", _ItemStockTransferDetail.SubCategoryName);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "BrandName", _ItemStockTransferDetail.BrandName);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ManufacturerName", _ItemStockTransferDetail.ManufacturerName);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemColor", _ItemStockTransferDetail.ItemColor);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemSize", _ItemStockTransferDetail.ItemSize);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ForGenderGroup", _ItemStockTransferDetail.ForGenderGroup);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ForAgeGroup", _ItemStockTransferDetail.ForAgeGroup);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ForSeason", _ItemStockTransferDetail.ForSeason);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemFormula", _ItemStockTransferDetail.ItemFormula);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemIngredients", _ItemStockTransferDetail.ItemIngredients);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "QualityGroup", _ItemStockTransferDetail.QualityGroup);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemRack", _ItemStockTransferDetail.ItemRack);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "SerialNumber1", _ItemStockTransferDetail.SerialNumber1);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "SerialNumber2", _ItemStockTransferDetail.SerialNumber2);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "SerialNumber3", _ItemStockTransferDetail.SerialNumber3);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "ItemTags", _ItemStockTransferDetail.ItemTags);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "Property1", _ItemStockTransferDetail.Property1);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "Property2", _ItemStockTransferDetail.Property2);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "Property3", _ItemStockTransferDetail.Property3);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "Property4", _ItemStockTransferDetail.Property4);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "Property5", _ItemStockTransferDetail.Property5);
            this.GridItemStockTransferSummary.SetCellValue(_GridRow, "Property6", _ItemStockTransferDetail.Property6);

            // Tag and map are set last. CellMouseUp, the lookup timer, btnAddItems_Click and the
            // value-change handler all find the entry through Tag, and later calls find the row
            // through the map.
            _GridRow.Tag = _ItemStockTransferDetail;
            this.m_ItemStockTransferSummaryRowMap[_ItemStockTransferDetail] = _GridRow;
        }


        /// <summary>
        /// Details-grid counterparts of the summary print and export handlers, with the same title
        /// rule.
        /// </summary>
        private void GridItemStockTransferDetails_btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            this.GridItemStockTransferDetails.Title = this.lblHeading.Text;
            this.GridItemStockTransferDetails.PrintPreview();
        }

        private void GridItemStockTransferDetails_btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            this.GridItemStockTransferDetails.Title = this.lblHeading.Text;
            this.GridItemStockTransferDetails.ExportToExcel();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_ItemStockTransferDetail"></param>
        /// <param name="_GridRow"></param>
        private void AddUpdateStockTransferDetailItem(VMItemStockTransferDetails _ItemStockTransferDetail, iGRow _GridRow = null)
        {
            // Same row resolution and Tag and map bookkeeping as the summary version, without the
            // delete cell, since the details grid has no delete column.
            if (_ItemStockTransferDetail == null) { return; }

            if (_GridRow == null)
            {
                if (this.m_ItemStockTransferDetailRowMap.ContainsKey(_ItemStockTransferDetail))
                {
                    _GridRow = this.m_ItemStockTransferDetailRowMap[_ItemStockTransferDetail];
                }
                else
                {
                    _GridRow = this.GridItemStockTransferDetails.AddRow();
                }
            }

            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemCode", _ItemStockTransferDetail.ItemCode);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "InternationalItemCode", _ItemStockTransferDetail.InternationalItemCode);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "InternalItemCode", _ItemStockTransferDetail.InternalItemCode);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemName", _ItemStockTransferDetail.ItemName);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemDescription", _ItemStockTransferDetail.ItemDescription);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "UnitOfMeasureName", _ItemStockTransferDetail.UnitOfMeasureName);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "StockAvailable", _ItemStockTransferDetail.StockAvailable);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "StockTransferred", _ItemStockTransferDetail.StockTransferred);

            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "CategoryName", _ItemStockTransferDetail.CategoryName);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "SubCategoryName", _ItemStockTransferDetail.SubCategoryName);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "BrandName", _ItemStockTransferDetail.BrandName);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ManufacturerName", _ItemStockTransferDetail.ManufacturerName);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemColor", _ItemStockTransferDetail.ItemColor);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemSize", _ItemStockTransferDetail.ItemSize);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ForGenderGroup", _ItemStockTransferDetail.ForGenderGroup);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ForAgeGroup", _ItemStockTransferDetail.ForAgeGroup);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ForSeason", _ItemStockTransferDetail.ForSeason);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemFormula", _ItemStockTransferDetail.ItemFormula);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemIngredients", _ItemStockTransferDetail.ItemIngredients);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "QualityGroup", _ItemStockTransferDetail.QualityGroup);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemRack", _ItemStockTransferDetail.ItemRack);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "SerialNumber1", _ItemStockTransferDetail.SerialNumber1);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "SerialNumber2", _ItemStockTransferDetail.SerialNumber2);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "SerialNumber3", _ItemStockTransferDetail.SerialNumber3);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "ItemTags", _ItemStockTransferDetail.ItemTags);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "Property1", _ItemStockTransferDetail.Property1);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "Property2", _ItemStockTransferDetail.Property2);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "Property3", _ItemStockTransferDetail.Property3);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "Property4", _ItemStockTransferDetail.Property4);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "Property5", _ItemStockTransferDetail.Property5);
            this.GridItemStockTransferDetails.SetCellValue(_GridRow, "Property6", _ItemStockTransferDetail.Property6);

            // SaveTransferOrder reads each detail row's Tag to rebuild the model list, so every
            // detail row needs this Tag.
            _GridRow.Tag = _ItemStockTransferDetail;
            this.m_ItemStockTransferDetailRowMap[_ItemStockTransferDetail] = _GridRow;
        }
        #endregion UI Methods

        /// <summary>
        /// The office grid's first load is an unfiltered filter call.
        /// </summary>
        private void GridOffices__OnGridViewLoad(Boolean includeImages, ref DataTable dataSource)
        {
            GridOffices__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// With filters, offices are fetched again from the server and marked as selected from the
        /// saved JSON code list. Without filters, the cached OrganizationOffices list is shown with
        /// its current IsSelected flags.
        /// </summary>
        private void GridOffices__OnGridViewFilter(List<CFilter> filtersList, Boolean includeImages, ref DataTable dataSource)
        {
            if (filtersList?.Count > 0)
            {
                List<VMOrgOffices> filteredOffices = new List<VMOrgOffices>();
                // The fetched list holds different objects from OrganizationOffices, so selection
                // here comes from TransferToMultipleOffices as last written, not from clicks made
                // since.
                CClientContext.Current.LinkedPOS.GetOfficesList(ref filteredOffices, filtersList?.Transform());

                // Same removal of the -1 office as in Load.
                ElteRio.LinkedPOS.IntegrationKit.VMOrgOffices currentOffice = filteredOffices.FirstOrDefault(ofc => ofc.OfficeIdPK == -1);
                if (currentOffice != null) { filteredOffices.Remove(currentOffice); }

                if ((this.m_ItemStockTransfer != null) && !string.IsNullOrWhiteSpace(this.m_ItemStockTransfer.TransferToMultipleOffices))
                {
                    List<string> multiOffices = JsonConvert.DeserializeObject<List<String>>(this.m_ItemStockTransfer.TransferToMultipleOffices);
                    if ((multiOffices != null) && (multiOffices.Count > 0))
                    {
                        VMOrgOffices foundOffice = null;
                        foreach (string brCode in multiOffices)
                        {
                            foundOffice = filteredOffices.FirstOrDefault(br => string.Compare(br.OfficeCode, brCode, true) == 0);
                            if (foundOffice != null) { foundOffice.IsSelected = true; }
                        }
                    }
                }

                // Turned into a DataTable for the grid.
                dataSource = CTypeHelper.ToDataTable<VMOrgOffices>(filteredOffices);
            }
            else
            {
                dataSource = CTypeHelper.ToDataTable<VMOrgOffices>(this.OrganizationOffices);
            }
        }

        /// <summary>
        /// Runs when a row's check is confirmed. The grid's selected rows become the new selection:
        /// every cached office is unmarked, then each selected DataRow is turned into a
        /// VMOrgOffices and the cached office with the same OfficeIdPK is marked. With no selected
        /// rows, the previous selection is kept.
        /// </summary>
        private void GridOffices__OnRowOkButtonClicked(int _RowIndex, DataRow _RowData, bool _IsChecked)
        {
            if (this.GridOffices.SelectedRows?.Count > 0)
            {
                foreach (VMOrgOffices branch in this.OrganizationOffices)
                {
                    branch.IsSelected = false;
                }

                VMOrgOffices office = null;
                foreach (DataRow row in this.GridOffices.SelectedRows.Values)
                {
                    office = CValueIjector.InjectFrom<VMOrgOffices>(new VMOrgOffices(), row);
                    foreach (VMOrgOffices o in this.OrganizationOffices)
                    {
                        if (o.OfficeIdPK == office.OfficeIdPK) { o.IsSelected = true; }
                    }
                }

                // When ValidateStock reports false for a row that was being checked, that office
                // is unmarked again and the current page of the grid is refreshed.
                if (!ValidateStock())
                {
                    if (_IsChecked)
                    {
                        office = CValueIjector.InjectFrom<VMOrgOffices>(new VMOrgOffices(), _RowData);
                        foreach (VMOrgOffices o in this.OrganizationOffices)
                        {
                            if (o.OfficeIdPK == office.OfficeIdPK) { o.IsSelected = false; }
                        }
                        this.GridOffices.RefreshCurrentPage(false);
                    }
                }
            }
        }

        private bool ValidateStock()
        {
            return true;
        }

        private void EnableDisableControls()
        {
            // Sets editability and buttons from the transfer's status and the user's permissions.
            // Load and every save call it. Print depends only on whether ItemStockTransfer is set.
            if (this.ItemStockTransfer == null)
            {
                this.fldReferenceNumber._ReadOnly = true;

                this.btnVerifyStockTransfer.Enabled = false;
                this.btnApprovedStockTransfer.Enabled = false;
                btnPrint.Enabled = false;
                btnSave.Enabled = false;

                btnAddItemsSummary.Enabled = false;
                ddImportExportSummary.Enabled = false;
                btnImportItemsSummary.Enabled = false;
            }
            else
            {
                btnPrint.Enabled = true;
            }

            // NEW: the reference number is editable, save and add/import are on, approve and
            // dispatch are off. Verify is enabled only when CheckAnyPermissions returns OK for the
            // view and verify pair, and then only if the transfer has at least one detail line;
            // otherwise verify keeps its previous state.
            if (this.m_ItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.NEW)
            {
                this.fldReferenceNumber._ReadOnly = false;

                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_STOCK_TRANSFERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VERIFY_STOCK_TRANSFER.PermissionIdPK }) == enReturnCode.OK)
                {
                    this.btnVerifyStockTransfer.Enabled = (this.m_ItemStockTransfer.ItemStockTransferDetails.Count > 0);
                }
                this.btnApprovedStockTransfer.Enabled = false;
                btnDispatchStockTransfer.Enabled = false;

                btnSave.Enabled = true;

                btnAddItemsSummary.Enabled = true;
                ddImportExportSummary.Enabled = true;
                btnImportItemsSummary.Enabled = true;
            }
            else if (this.m_ItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.VERIFIED)
            {
                // VERIFIED: still editable and saveable, verify off and dispatch on; approve needs
                // OK for the view and approve permission pair and at least one detail line.
                this.fldReferenceNumber._ReadOnly = false;

                this.btnVerifyStockTransfer.Enabled = false;
                btnDispatchStockTransfer.Enabled = true;

                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_STOCK_TRANSFERS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_APPROVE_STOCK_TRANSFER.PermissionIdPK }) == enReturnCode.OK)
                {
                    this.btnApprovedStockTransfer.Enabled = (this.m_ItemStockTransfer.ItemStockTransferDetails.Count > 0);
                }

                btnSave.Enabled = true;

                btnAddItemsSummary.Enabled = true;
                ddImportExportSummary.Enabled = true;
                btnImportItemsSummary.Enabled = true;
            }
            else if (this.m_ItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.APPROVED)
            {
                // APPROVED: the content is locked, the offices grid included, and only dispatch
                // and print stay available.
                this.fldReferenceNumber._ReadOnly = true;

                this.btnVerifyStockTransfer.Enabled = false;
                this.btnApprovedStockTransfer.Enabled = false;
                btnDispatchStockTransfer.Enabled = true;
                btnSave.Enabled = false;

                btnAddItemsSummary.Enabled = false;
                ddImportExportSummary.Enabled = false;
                btnImportItemsSummary.Enabled = false;
                GridOffices._ReadOnly = true;
            }
            else
            {
                // Any other status: every action except print is off and the offices grid is
                // read-only.
                this.fldReferenceNumber._ReadOnly = true;

                this.btnVerifyStockTransfer.Enabled = false;
                this.btnApprovedStockTransfer.Enabled = false;
                btnDispatchStockTransfer.Enabled = false;
                btnSave.Enabled = false;

                btnAddItemsSummary.Enabled = false;
                ddImportExportSummary.Enabled = false;
                btnImportItemsSummary.Enabled = false;
                GridOffices._ReadOnly = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_ItemList"></param>
        private void MatchTransferItemStockBatches(List<VMItem> _ItemList)
        {
            // Adds lines for a list of items. Each item's Quantity is split over its batches
            // oldest first, shortfalls are reported together in one log window, the lines go into
            // the model and both grids, the selected offices are written as JSON, and the transfer
            // is saved. A null or empty list does nothing, not even a save.
            if ((_ItemList == null) || (_ItemList.Count == 0)) { return; }

            // The reference field is copied first, so the save below stores what the user typed.
            this.m_ItemStockTransfer.TransferReferenceNumber = this.fldReferenceNumber._Value;

            #region Create Item Stock Transfer
            List<VMItemStock> itemsStockBatchesList = null;
            List<Tuple<string, string, decimal>> itemsFoundWithLessStock = new List<Tuple<string, string, decimal>>();
            List<VMItemStockTransferDetails> itemStockTransferDetails = new List<VMItemStockTransferDetails>();
            foreach (VMItem item in _ItemList)
            {
                // itemTransferQty starts as the full request; when the item has no batches it
                // stays there and the whole item counts as short.
                Decimal itemTransferQty = item.Quantity;
                itemsStockBatchesList = null;
                CClientContext.Current.LinkedPOS.GetItemStockBatchesList(item.ItemIdPK, null, ref itemsStockBatchesList);
                if (itemsStockBatchesList?.Count > 0)
                {
                    // The split returns what it could not place, and anything above zero marks the
                    // item as short. Lines already made for batches that did have stock are kept.
                    itemTransferQty = this.CreateStockTransferDetails(item, itemTransferQty, itemsStockBatchesList, itemStockTransferDetails);
                }

                if (itemTransferQty > 0)
                {
                    // The tuple holds the code, the name and the item's Quantity as requested.
                    itemsFoundWithLessStock.Add(new Tuple<string, string, decimal>(item.ItemCode, item.ItemName, item.Quantity));
                }
            }

            if (itemsFoundWithLessStock.Count > 0)
            {
                // Show error alert message;
                StringBuilder str = new StringBuilder();
                foreach (Tuple<string, string, decimal> tuple in itemsFoundWithLessStock)
                {
                    // One line per short item with code, name and the quantity formatted to
                    // DigitsAfterDecimalInQuantity decimals; a null code or name prints as empty.
                    str.AppendFormat("Item : {0}, {1}, Short Quantity : {2}", tuple.Item1 ?? "", tuple.Item2 ?? "", CFormatHelper.FormatNumber(tuple.Item3, CLocale.DigitsAfterDecimalInQuantity));
                    str.AppendLine();
                }
                using (var frmViewLog = new ViewLogDialog() { LogText = str.ToString() })
                {
                    // Shown modally with no owner, before any line reaches the grids.
                    frmViewLog.ShowDialog();
                }
                str.Clear();
                str.Length = 0;
                str = null;
            }
            #endregion Create Item Stock Transfer

            #region UI Update
            // A per-call merge map, so summary entries are built only from the lines made in this
            // call.
            Dictionary<String, VMItemStockTransferDetails> stockTransferSummaryMap = new Dictionary<string, VMItemStockTransferDetails>(StringComparer.OrdinalIgnoreCase);
            foreach (VMItemStockTransferDetails itemStockTransferDetail in itemStockTransferDetails)
            {
                // Each line goes into the model list and the details grid; the summary merge that
                // follows uses the same rules as in Load.
                this.m_ItemStockTransfer.ItemStockTransferDetails.Add((itemStockTransferDetail));
                this.AddUpdateStockTransferDetailItem(itemStockTransferDetail);

                if (!stockTransferSummaryMap.ContainsKey(itemStockTransferDetail.ItemIdFK))
                {
                    stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK] = CValueIjector.InjectFrom<VMItemStockTransferDetails>(new VMItemStockTransferDetails(), itemStockTransferDetail);
                }
                else
                {
                    var stockTransferItem = stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK];
                    stockTransferItem.StockAvailable = ((stockTransferItem.StockAvailable != null) && (itemStockTransferDetail.StockAvailable != null)) ? stockTransferItem.StockAvailable.Value + itemStockTransferDetail.StockAvailable.Value : (decimal?)null;
                    stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK].StockTransferred += itemStockTransferDetail.StockTransferred;
                }
                this.AddUpdateStockTransferSummaryItem(stockTransferSummaryMap[itemStockTransferDetail.ItemIdFK]);
            }
            #endregion UI Update


            // The JSON is written only when at least one office is selected; with none selected,
            // TransferToMultipleOffices keeps its earlier value.
            List<VMOrgOffices> selectedOffices = OrganizationOffices.FindAll(ofc => ofc.IsSelected);
            if (selectedOffices.Count > 0)
            {
                List<string> multiOffices = new List<string>();
                foreach (var office in selectedOffices)
                {
                    multiOffices.Add(office.OfficeCode);
                }
                m_ItemStockTransfer.TransferToMultipleOffices = JsonConvert.SerializeObject(multiOffices);
            }

            // Saves the in-memory transfer directly, without rebuilding the model list from the
            // grid as SaveTransferOrder does.
            enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveUpdateStockTransfer(this.m_ItemStockTransfer);
            if (retCode != enReturnCode.OK)
            {
                // MsgMap.INST is indexed by the current language's ISO2 code and the return code.
                // The generic unknown-error text shows only the localised code name; any other
                // text is passed as the second argument, the slot the other calls use for their
                // default text.
                String retMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                if (String.Compare(retMsg, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(retCode.ToString(), retMsg));
                }
            }
            // Refreshes the buttons, so verify or approve can become enabled now that lines exist.
            this.EnableDisableControls();
        }


        /// <summary>
        /// Splits a quantity over batches oldest first by CreatedDate and appends one detail line
        /// per batch used to the caller's list, returning whatever is left unplaced. A batch that
        /// covers the rest takes all of it and ends the loop; otherwise the batch gives everything
        /// it has. Example with batches 5, 3 and 10: a request of 12 gives lines of 5, 3 and 4 and
        /// returns 0, and a request of 20 gives lines of 5, 3 and 10 and returns 2.
        /// </summary>
        private decimal CreateStockTransferDetails(VMItem _Item, Decimal _StockTransferred, List<VMItemStock> _ItemsStockBatchesList, List<VMItemStockTransferDetails> _ItemStockTransferDetails)
        {
            VMItemStockTransferDetails stockTransferDetail = null;
            VMItemStock itemStock = null;

            // OrderBy builds a sorted sequence without reordering the caller's list, and ToArray
            // fixes it before the loop starts.
            foreach (VMItemStock isb in _ItemsStockBatchesList.OrderBy(b => b.CreatedDate).ToArray())
            {
                itemStock = isb;
                stockTransferDetail = null;
                // A request of zero takes this branch at the first batch with non-negative stock
                // and yields a single line of zero.
                if (_StockTransferred <= itemStock.StockAvailable)
                {
                    // Each line carries the batch id, the batch's cost figures as its prices and
                    // the batch's available stock; every line gets a new GUID id and SerialNumber
                    // -1.
                    stockTransferDetail = new VMItemStockTransferDetails
                    {
                        ItemStockTransferDetailIdPK = Guid.NewGuid().ToString(),
                        ItemStockTransferIdFK = this.m_ItemStockTransfer.ItemStockTransferIdPK,
                        SerialNumber = -1,
                        ItemStockIdFK = itemStock.ItemStockIdPK,

                        PricePerUnit = itemStock.CostPerUnit,
                        PriceDiscountAmount = itemStock.CostDiscountPerUnit,
                        PriceTaxableAmount = itemStock.CostTaxablePerUnit,
                        PriceTaxAmount = itemStock.CostTaxPerUnit,
                        PriceNetPerUnit = itemStock.CostNetPerUnit,

                        StockAvailable = itemStock.StockAvailable,
                        StockTransferred = _StockTransferred,

                        ItemIdFK = _Item.ItemIdPK,
                        ItemCode = _Item.ItemCode,
                        ItemName = _Item.ItemName,
                    };

                    _ItemStockTransferDetails.Add(stockTransferDetail);
                    // Zeroing the remainder makes the return value 0 for a fully placed request.
                    _StockTransferred = default(decimal);
                    break;
                }
                else if (_StockTransferred > Decimal.Zero)
                {
                    stockTransferDetail = new VMItemStockTransferDetails
                    {
                        ItemStockTransferDetailIdPK = Guid.NewGuid().ToString(),
                        ItemStockTransferIdFK = this.m_ItemStockTransfer.ItemStockTransferIdPK,
                        SerialNumber = -1,
                        ItemStockIdFK = itemStock.ItemStockIdPK,

                        PricePerUnit = itemStock.CostPerUnit,
                        PriceDiscountAmount = itemStock.CostDiscountPerUnit,
                        PriceTaxableAmount = itemStock.CostTaxablePerUnit,
                        PriceTaxAmount = itemStock.CostTaxPerUnit,
                        PriceNetPerUnit = itemStock.CostNetPerUnit,

                        StockAvailable = itemStock.StockAvailable,
                        StockTransferred = itemStock.StockAvailable,

                        ItemIdFK = _Item.ItemIdPK,
                        ItemCode = _Item.ItemCode,
                        ItemName = _Item.ItemName,
                    };

                    _ItemStockTransferDetails.Add(stockTransferDetail);
                    // The remainder shrinks by what this batch held, and the loop moves on to the
                    // next newer batch.
                    _StockTransferred -= itemStock.StockAvailable;
                }
            }

            return _StockTransferred;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private enReturnCode SaveTransferOrder()
        {
            // Persists the transfer from the grids: copies the reference field, rebuilds the
            // model's detail list from the details grid's row Tags in grid order, writes the
            // selected office codes as JSON, saves, shows any error and refreshes the controls.
            // Returns the save code, or OBJ_NOT_FOUND when there is no transfer.
            enReturnCode retCode = enReturnCode.OK;
            if (m_ItemStockTransfer == null) { return retCode = enReturnCode.OBJ_NOT_FOUND; }

            this.m_ItemStockTransfer.TransferReferenceNumber = this.fldReferenceNumber._Value;


            // The details grid is the source of truth here: the model list is cleared and refilled
            // from row Tags, skipping rows whose Tag is not a VMItemStockTransferDetails.
            m_ItemStockTransfer.ItemStockTransferDetails.Clear();
            VMItemStockTransferDetails itemStockTransferDetail = null;
            for (int i = 0; i < this.GridItemStockTransferDetails.Rows.Count; i++)
            {
                itemStockTransferDetail = this.GridItemStockTransferDetails.Rows[i].Tag as VMItemStockTransferDetails;
                if (itemStockTransferDetail != null) { m_ItemStockTransfer.ItemStockTransferDetails.Add(itemStockTransferDetail); }
            }

            // Same office rule as in MatchTransferItemStockBatches: with nothing selected, the
            // stored list is left unchanged.
            List<VMOrgOffices> selectedOffices = OrganizationOffices.FindAll(ofc => ofc.IsSelected);
            if (selectedOffices.Count > 0)
            {
                List<string> multiOffices = new List<string>();
                foreach (var office in selectedOffices)
                {
                    multiOffices.Add(office.OfficeCode);
                }
                m_ItemStockTransfer.TransferToMultipleOffices = JsonConvert.SerializeObject(multiOffices);
            }

            retCode = CClientContext.Current.LinkedPOS.SaveUpdateStockTransfer(this.m_ItemStockTransfer);
            if (retCode != enReturnCode.OK)
            {
                String retMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                if (String.Compare(retMsg, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(retCode.ToString(), retMsg));
                }
            }
            // The controls are refreshed even after a failed save.
            this.EnableDisableControls();

            // btnSave_Click closes only on OK, while btnPrint_Click and the delete handler ignore
            // the result.
            return retCode;
        }

        #region Buttom Events

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerifyStockTransfer_Click(object sender, EventArgs e)
        {
            // Verifies the transfer. It requires a reference number, re-reads the stored transfer
            // under SyncLocker, rejects any status past NEW and requires at least one destination
            // office. It then calls VerifyStockTransfer and, on success, raises OnVerifyDialog and
            // closes.
            enReturnCode retCode = enReturnCode.OK;
            // A blank or whitespace-only reference stops here, and focus moves to the field.
            if (string.IsNullOrWhiteSpace(this.fldReferenceNumber._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldReferenceNumber._LabelDisplayText));
                this.fldReferenceNumber.Focus();
                return;
            }

            lock (SyncLocker)
            {
                VMItemStockTransfers tempItemStockTransfer = null;
                // The status is checked on a fresh copy from the server, not on
                // m_ItemStockTransfer, so a change made elsewhere since the dialog opened is
                // caught.
                CClientContext.Current.LinkedPOS.GetItemsStockTransfer(this.m_ItemStockTransfer.ItemStockTransferIdPK, ref tempItemStockTransfer);
                if (tempItemStockTransfer == null)
                {
                    Msg.Err("[" + this.fldReferenceNumber._LabelDisplayText + "] " + CLocale.GetTextByName("NOT_FOUND", "Not Found"));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.VERIFIED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_VERIFIED", "Stock Transfer already verified."));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.APPROVED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_APPROVED", "Stock Transfer already approved."));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.DISPATCHED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_DISPATCHED", "Stock Transfer already dispatched."));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.CANCELLED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_CANCELLED", "Stock Transfer already cancelled."));
                    return;
                }

                // The reference is copied before the office check, so it is set on the model even
                // if the call stops there.
                this.m_ItemStockTransfer.TransferReferenceNumber = fldReferenceNumber._Value;

                List<VMOrgOffices> selectedBranches = this.OrganizationOffices.FindAll(br => br.IsSelected);
                if (selectedBranches.Count == 0)
                {
                    Msg.Err(CLocale.GetTextByName("SELECT_MINIMUM_ONE_BRANCH", "Minimum one branch must be selected."));
                    return;
                }

                if (this.ValidateStock())
                {
                    // Sends the in-memory transfer as the grid handlers last left it;
                    // SaveTransferOrder is not called first.
                    retCode = CClientContext.Current.LinkedPOS.VerifyStockTransfer(this.m_ItemStockTransfer);
                    if (retCode == enReturnCode.OK)
                    {
                        if (OnVerifyDialog != null) { this.OnVerifyDialog(); }

                        Close();
                    }
                    else
                    {
                        // The error text is resolved the same way as after a save.
                        String retMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                        if (String.Compare(retMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(retCode.ToString(), retMsg));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApprovedStockTransfer_Click(object sender, EventArgs e)
        {
            // Approves the transfer for the selected offices. The checks mirror verify, except
            // that the office check runs before the lock and a stored NEW or VERIFIED status is
            // not rejected here. The server call runs on a pool task while a wait dialog is shown.
            enReturnCode retCode = enReturnCode.OK;
            if (string.IsNullOrWhiteSpace(this.fldReferenceNumber._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldReferenceNumber._LabelDisplayText));
                this.fldReferenceNumber.Focus();
                return;
            }


            // selectedBranches is captured here and passed to ApproveStockTransfer inside the
            // task.
            List<VMOrgOffices> selectedBranches = this.OrganizationOffices.FindAll(br => br.IsSelected);
            if (selectedBranches.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("SELECT_MINIMUM_ONE_BRANCH", "Minimum one branch must be selected."));
                return;
            }

            lock (SyncLocker)
            {
                VMItemStockTransfers tempItemStockTransfer = null;
                CClientContext.Current.LinkedPOS.GetItemsStockTransfer(this.m_ItemStockTransfer.ItemStockTransferIdPK, ref tempItemStockTransfer);
                if (tempItemStockTransfer == null)
                {
                    Msg.Err("[" + this.fldReferenceNumber._LabelDisplayText + "] " + CLocale.GetTextByName("NOT_FOUND", "Not Found"));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.APPROVED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_APPROVED", "Stock Transfer already approved."));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.DISPATCHED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_DISPATCHED", "Stock Transfer already dispatched."));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.CANCELLED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_CANCELLED", "Stock Transfer already cancelled."));
                    return;
                }

                this.m_ItemStockTransfer.TransferReferenceNumber = this.fldReferenceNumber._Value;

                Exception approveException = null;
                // The task writes retCode or approveException, both captured locals, and its
                // finally hides the wait dialog even after an exception. The UI thread reads those
                // locals after ShowWaitDialog returns.
                Task.Run(() =>
                {
                    try
                    {
                        if (this.ValidateStock())
                        {
                            retCode = CClientContext.Current.LinkedPOS.ApproveStockTransfer(this.m_ItemStockTransfer, selectedBranches);
                        }
                    }
                    catch (Exception ex)
                    {
                        approveException = ex;
                    }
                    finally
                    {
                        WaitDialog.HideWaitDialog();
                    }
                });

                WaitDialog.ShowWaitDialog(
                                    CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                                    CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait...")
                                  );

                // An exception message takes precedence over the return code, and the form stays
                // open.
                if (approveException != null)
                {
                    Msg.Err(approveException.Message);
                    return;
                }
                if (retCode == enReturnCode.OK)
                {
                    if (OnApproveDialog != null)
                    {
                        this.OnApproveDialog();
                    }
                    this.Close();
                }
                else
                {
                    String retMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                    if (String.Compare(retMsg, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(retCode.ToString(), retMsg));
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches the transfer. It requires a reference number and at least one selected
        /// office, re-reads the stored status under SyncLocker and rejects DISPATCHED and
        /// CANCELLED, then calls DispatchStockTransfer; a stored NEW, VERIFIED or APPROVED status
        /// passes these checks.
        /// </summary>
        private void btnDispatchStockTransfer_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = enReturnCode.OK;
            if (string.IsNullOrWhiteSpace(this.fldReferenceNumber._Value))
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), this.fldReferenceNumber._LabelDisplayText));
                this.fldReferenceNumber.Focus();
                return;
            }

            // The reference is copied to the model before the office check and outside the lock,
            // unlike approve, which copies it under the lock.
            this.m_ItemStockTransfer.TransferReferenceNumber = this.fldReferenceNumber._Value;

            List<VMOrgOffices> selectedBranches = this.OrganizationOffices.FindAll(br => br.IsSelected);
            if (selectedBranches.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("SELECT_MINIMUM_ONE_BRANCH", "Minimum one branch must be selected."));
                return;
            }

            lock (SyncLocker)
            {
                VMItemStockTransfers tempItemStockTransfer = null;
                CClientContext.Current.LinkedPOS.GetItemsStockTransfer(this.m_ItemStockTransfer.ItemStockTransferIdPK, ref tempItemStockTransfer);
                if (tempItemStockTransfer == null)
                {
                    Msg.Err("[" + this.fldReferenceNumber._LabelDisplayText + "] " + CLocale.GetTextByName("NOT_FOUND", "Not Found"));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.DISPATCHED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_DISPATCHED", "Stock Transfer already dispatched."));
                    return;
                }

                if (tempItemStockTransfer.ItemStockTransferStatusIdFK == (int)enItemStockTransferStatus.CANCELLED)
                {
                    Msg.Err(CLocale.GetTextByName("STOCK_TRANSFER_ALREADY_CANCELLED", "Stock Transfer already cancelled."));
                    return;
                }

                // Runs on the UI thread, unlike approve, and passes only the transfer object, not
                // selectedBranches.
                retCode = CClientContext.Current.LinkedPOS.DispatchStockTransfer(this.m_ItemStockTransfer);
                if (retCode == enReturnCode.OK)
                {
                    if (OnDispatchDialog != null) { this.OnDispatchDialog(); }

                    Close();
                }
                else
                {
                    String retMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                    if (String.Compare(retMsg, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(retCode.ToString(), retMsg));
                    }
                }
            }
        }

        /// <summary>
        /// Saves first and ignores the result, so the report is built from the grids' current
        /// lines. A cancelled report-type dialog returns after that save and writes no audit entry.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            SaveTransferOrder();

            int reportType = 0;

            using (var frm = new ItemStockTransferReportTypeDialog())
            {
                if (frm.ShowDialog() != DialogResult.OK) { return; }

                reportType = frm.ReportType;
            }



            #region Add Audit
            // Records a REPORT_PRINTED audit entry for the current office, sales desk and login
            // before printing.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = CLocale.GetTextByName("STOCK_TRANSFER", "Stock Transfer")
            });
            #endregion Add Audit

            // reportType is the value the report-type dialog returned.
            CReportManagerEx.PrintStockTransferReportEx(this.m_ItemStockTransfer, this, reportType);
        }


        /// <summary>
        /// Closes only when SaveTransferOrder returns OK; on failure the error has already been
        /// shown and the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.SaveTransferOrder() == enReturnCode.OK)
            {
                if (this.OnOKDialog != null)
                {
                    this.OnOKDialog();
                }
                this.Close();
            }
        }

        /// <summary>
        /// Raises OnCancelDialog before Close, whose FormClosing handler then saves the form
        /// properties.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.OnCancelDialog != null)
            {
                this.OnCancelDialog();
            }
            this.Close();
        }
        #endregion Buttom Events
    }
}

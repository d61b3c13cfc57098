/*
 * Shows one stock audit record in a themed dialog with header fields, four comment tabs (created,
 * completed, verified and approved by) and two grids of item stock counts: GridStockItemSummary,
 * and GridStockItemBatches, which adds purchase columns. Load copies the audit held in
 * ItemsStockAudit into the fields and combines the audit status with a permission check. That
 * result decides which workflow button is enabled and whether the toolbars and the counted-stock
 * column can be edited. Both grids get their columns in Load before
 * RefreshSummaryAndInventoryGrids is called, and saved form properties are applied last and
 * written back on closing. A 250 ms timer, running from construction, calls timerAddItems_Tick.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{

    public partial class ItemStockAuditDialog : ElteRio.Windows.ThemedForm
    {

        /// <summary>
        /// Column index of the delete image column in GridStockItemSummary. In Load that image
        /// column is added before any AddColumn call on that grid, and only when the audit is
        /// editable.
        /// </summary>
        public const int CELL_INDEX_DEL = 0;

        /// <summary>
        /// Events typed by the OKDialog and CancelDialog delegates, for callers to subscribe to.
        /// </summary>
        public event OKDialog OnOKDialog;

        public event CancelDialog OnCancelDialog;

        /// <summary>
        /// Mode the caller sets through ObjectMode. It is stored here and Load does not read it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;

        /// <summary>
        /// Audit header being shown. Load reads it with no null check, so a caller must assign
        /// ItemsStockAudit before the form loads, or Load throws.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMItemsStockAudit m_ItemsStockAudit;

        /// <summary>
        /// Backing field for RefreshList. That property has no setter, so only code inside this
        /// class can change the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_RefreshList;

        /// <summary>
        /// Designer-created controls. The two iGridEx grids get their data columns added at run
        /// time in Load.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tblMain;
        private Heading1 lblHeading;
        private TableLayoutPanel tblButtons;
        private ButtonEx btnClose;
        private ButtonEx btnComplete;
        private TableLayoutPanel tblAuditSummary;
        private PanelEx pnlAuditSequenceNumber;
        private PanelEx pnlAuditReferenceNumber;
        private TextBoxField fldSerial;
        private TextBoxField fldReferenceNumber;
        private ButtonEx btnApprove;
        private TabControlEx ctrlTab;
        private TabPage tabStockBatches;
        private TabPage tabComments;
        private PanelEx pnlComments;
        private TabControlEx ctrlTabComments;
        private TabPage tabCreatedBy;
        private TabPage tabCompletedBy;
        private TabPage tabApprovedBy;
        private MultilineField fldCreatedByComments;
        private PanelEx pnlCreatedByComments;
        private PanelEx pnlCompletedByComments;
        private MultilineField fldCompletedByComments;
        private PanelEx pnlApprovedByComments;
        private MultilineField fldApprovedByComments;
        private ButtonEx btnVerify;
        private TabPage tabVerifiedBy;
        private PanelEx pnlVerifiedBy;
        private MultilineField fldVerifiedByComments;
        private PanelEx pnlAuditDescription;
        private TextBoxField fldAuditDescription;
        private TabPage tabStockSummary;
        private ToolStripEx tbInventory;
        protected ToolStripButton btnAddItemsInventory;
        private ToolStripDropDownButton ddImportExportInventory;
        private ToolStripMenuItem btnImportItemsInventory;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox txtItemLookupInventory;
        private ToolStripDropDownButton GridItemStockTransferSummary_btnOptions;
        private ToolStripMenuItem btnPrintGridStockItemBatches;
        private ToolStripMenuItem btnExportGridStockItemBatches;
        private iGridEx GridStockItemBatches;
        private ToolStripEx tbSummary;
        protected ToolStripButton btnAddItemsSummary;
        private ToolStripDropDownButton ddImportExportSummary;
        private ToolStripMenuItem btnImportItemsSummary;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripTextBox txtItemLookupSummary;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem btnPrintGridStockItemSummary;
        private ToolStripMenuItem btnExportGridStockItemSummary;
        private iGridEx GridStockItemSummary;
        private ToolStripMenuItem btnExportItemsSummary;
        private ToolStripMenuItem btnExportItemsInventory;
        private ButtonFlat btnCancelAudit;


        /// <summary>
        /// Plain get and set over m_ObjectMode, with no validation and no change notification.
        /// </summary>
        public enObjectMode ObjectMode
        {
            get
            {
                return m_ObjectMode;
            }
            set
            {
                m_ObjectMode = value;
            }
        }

        /// <summary>
        /// Supplies the audit whose values Load copies into the text fields and whose
        /// ItemsStockAuditStatusIdFK picks the enabled workflow button. Setting it after Load does
        /// not refresh the fields.
        /// </summary>
        public VMItemsStockAudit ItemsStockAudit
        {
            get
            {
                return m_ItemsStockAudit;
            }
            set
            {
                m_ItemsStockAudit = value;
            }
        }

        /// <summary>
        /// Hands out the list object itself, not a copy, so the caller and the dialog see the same
        /// changes. The setter can swap in another list, including null.
        /// </summary>
        public List<VMItemsStockAuditDetails> ItemStockAuditDetailsList
        {
            get
            {
                return m_ItemStockAuditDetailsList;
            }
            set
            {
                m_ItemStockAuditDetailsList = value;
            }
        }

        /// <summary>
        /// Read-only view of m_RefreshList for callers.
        /// </summary>
        public bool RefreshList
        {
            get
            {
                return m_RefreshList;
            }
        }

        /// <summary>
        /// Strings kept in first-in, first-out order; the queue starts empty for each dialog
        /// instance.
        /// </summary>
        private Queue<string> ItemsQueue = new Queue<string>();

        /// <summary>
        /// This is a Windows Forms timer created already enabled, so it ticks every 250 ms from the
        /// moment the form object exists. Its ticks run on the UI thread. The Tick handler is
        /// attached in the constructor, which finishes before the message loop can deliver a tick.
        /// </summary>
        private Timer timerAddItem = new Timer()
        {
            Enabled = true,
            Interval = 250
        };

        /// <summary>
        /// Starts true and is set false only for status 0 or 1 with a granted permission. Any other
        /// status, a failed check or an unknown status value leaves the dialog read-only.
        /// </summary>
        private bool m_IsReadOnly = true;

        /// <summary>
        /// Links a detail record to its grid row. Together with the map below there is one map per
        /// grid, so the same record can be a key in both.
        /// </summary>
        private Dictionary<VMItemsStockAuditDetails, iGRow> m_ItemStockAuditDetailRowMap = new Dictionary<VMItemsStockAuditDetails, iGRow>();

        /// <summary>
        /// Second map with the same key type, kept apart from the one above so each grid's rows are
        /// tracked on their own.
        /// </summary>
        private Dictionary<VMItemsStockAuditDetails, iGRow> m_ItemStockAuditSummaryRowMap = new Dictionary<VMItemsStockAuditDetails, iGRow>();

        /// <summary>
        /// Starts as an empty list, so ItemStockAuditDetailsList returns a non-null list until a
        /// caller assigns something else.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMItemsStockAuditDetails> m_ItemStockAuditDetailsList = new List<VMItemsStockAuditDetails>();

        /// <summary>
        /// InitializeComponent must run first because it creates GridStockItemSummary and the other
        /// controls used below.
        /// </summary>
        public ItemStockAuditDialog()
        {
            InitializeComponent();

            // Related to Delete Button
            ImageList imgList = new ImageList();
            // The size is set before the icon is added. The delete icon is then the only image in
            // the list, at index 0.
            imgList.ImageSize = new Size(24, 24);
            imgList.Images.Add(ElteRio.LinkedPOS.Properties.Resources.delete2_24x24);
            GridStockItemSummary.ImageList = imgList;

            // Clock for adding Items from the Queue
            timerAddItem.Tick += timerAddItems_Tick;
         }

        /// <summary>
        /// Runs when the form is first shown. It localises menu texts, fills the header and comment
        /// fields, works out the edit rights, builds the columns of both grids, fills the grids and
        /// restores the saved layout. The order matters: m_IsReadOnly must be final before the
        /// StockCounted columns read it, and every column is added before
        /// RefreshSummaryAndInventoryGrids is called.
        /// </summary>
        private void ItemStockAuditDialog_Load(object sender, EventArgs e)
        {
            // The designer also raises Load. Returning here skips every runtime step, including
            // all reads of ItemsStockAudit.
            if (DesignMode)
            {
                return;
            }
            // Each menu item's designer text is used as the lookup name for CLocale.GetTextByName.
            // The localised result goes to both Text and ToolTipText.
            btnImportItemsSummary.Text = btnImportItemsSummary.ToolTipText = CLocale.GetTextByName(btnImportItemsSummary.Text);

            btnImportItemsInventory.Text = btnImportItemsInventory.ToolTipText = CLocale.GetTextByName(btnImportItemsInventory.Text);

            btnExportItemsSummary.Text = btnExportItemsSummary.ToolTipText = CLocale.GetTextByName(btnExportItemsSummary.Text);

            btnExportItemsInventory.Text = btnExportItemsInventory.ToolTipText = CLocale.GetTextByName(btnExportItemsInventory.Text);

            btnPrintGridStockItemSummary.Text = btnPrintGridStockItemSummary.ToolTipText = CLocale.GetTextByName(btnPrintGridStockItemSummary.Text);

            btnExportGridStockItemSummary.Text = btnExportGridStockItemSummary.ToolTipText = CLocale.GetTextByName(btnExportGridStockItemSummary.Text);

            btnPrintGridStockItemBatches.Text = btnPrintGridStockItemBatches.ToolTipText = CLocale.GetTextByName(btnPrintGridStockItemBatches.Text);

            btnExportGridStockItemBatches.Text = btnExportGridStockItemBatches.ToolTipText = CLocale.GetTextByName(btnExportGridStockItemBatches.Text);

            fldSerial._Value = ItemsStockAudit.AuditSequenceNumber.ToString();

            fldReferenceNumber._Value = ItemsStockAudit.AuditReferenceNumber;

            fldAuditDescription._Value = ItemsStockAudit.AuditDescription;

            // Null comments become empty strings, so a null CompletedByComments shows as an empty
            // box. The tab handler later treats an empty box as not yet filled.
            fldCreatedByComments._Value = ItemsStockAudit.CreatedByComments ?? "";

            fldCompletedByComments._Value = ItemsStockAudit.CompletedByComments ?? "";

            fldVerifiedByComments._Value = ItemsStockAudit.VerifiedByComments ?? "";

            fldApprovedByComments._Value = ItemsStockAudit.ApprovedByComments ?? "";

            // All four workflow buttons start disabled. The status checks below enable at most one
            // of Complete, Verify or Approve, each together with Cancel Audit.
            btnComplete.Enabled = false;

            btnVerify.Enabled = false;

            btnApprove.Enabled = false;

            btnCancelAudit.Enabled = false;

            // Only a COMPLETED return from CheckAnyPermissions counts as granted. Any other return
            // code leaves every button disabled and the audit read-only.
            if (ItemsStockAudit.ItemsStockAuditStatusIdFK == 0)
            {
                // Status 0 with the permission granted enables Complete and Cancel Audit and makes
                // the counts editable.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 113 }) == enReturnCode.COMPLETED)
                {
                    m_IsReadOnly = false;

                    btnComplete.Enabled = true;

                    btnCancelAudit.Enabled = true;
                }
            }
            else if (ItemsStockAudit.ItemsStockAuditStatusIdFK == 1)
            {
                // Status 1 follows the same pattern with its own permission codes, enabling Verify
                // instead of Complete.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 114 }) == enReturnCode.COMPLETED)
                {
                    m_IsReadOnly = false;

                    btnVerify.Enabled = true;

                    btnCancelAudit.Enabled = true;
                }
            }
            else if (ItemsStockAudit.ItemsStockAuditStatusIdFK == 2)
            {
                // Status 2 enables Approve and Cancel Audit but keeps m_IsReadOnly true. The item
                // toolbars therefore stay disabled and StockCounted stays read-only during
                // approval.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 115 }) == enReturnCode.COMPLETED)
                {
                    m_IsReadOnly = true;

                    btnApprove.Enabled = true;

                    btnCancelAudit.Enabled = true;
                }
            }
            else if (ItemsStockAudit.ItemsStockAuditStatusIdFK == 3 || ItemsStockAudit.ItemsStockAuditStatusIdFK == 4)
            {
                // Statuses 3 and 4 need no permission check. Besides staying read-only, they also
                // lock the reference number and description fields, which no other branch touches.
                m_IsReadOnly = true;

                fldReferenceNumber._ReadOnly = true;

                fldAuditDescription._ReadOnly = true;
            }

            // Reached for every status. A value outside 0 to 4 matches no branch and arrives here
            // with all workflow buttons off and m_IsReadOnly still true. Read-only disables add,
            // import/export and lookup on both toolbars.
            if(m_IsReadOnly)
            {
                btnAddItemsSummary.Enabled = false;

                ddImportExportSummary.Enabled = false;

                txtItemLookupSummary.Enabled = false;

                btnAddItemsInventory.Enabled = false;

                ddImportExportInventory.Enabled = false;

                txtItemLookupInventory.Enabled = false;
            }
            else
            {
                // Only editable audits get this hand-cursor image column, named DeleteRecord, and
                // it is added before the summary grid's data columns. In editable mode every data
                // column therefore sits one position further right than in read-only mode.
                GridStockItemSummary.AddImageColumn("DeleteRecord", Cursors.Hand, false);        
            }

            // Batch grid columns: Key names the column and DataPropertyName gives the bound
            // property. ItemCode carries a Count summary, and the quantity and amount columns
            // carry a Sum summary.
            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_CODE"),
                Key = "ItemCode",
                DataPropertyName = "ItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
                Summary = iGAggregateFunction.Count
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"),
                Key = "InternationalItemCode",
                DataPropertyName = "InternationalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"),
                Key = "InternalItemCode",
                DataPropertyName = "InternalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_NAME"),
                Key = "ItemName",
                DataPropertyName = "ItemName",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"),
                Key = "ItemDescription",
                DataPropertyName = "ItemDescription",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("REFERENCE_NUMBER"),
                Key = "PurchaseReferenceNumber",
                DataPropertyName = "ItemDescription",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // PurchaseDate is typed as DateTime content and right-aligned like the numeric
            // columns.
            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("PURCHASE_DATE"),
                Key = "PurchaseDate",
                DataPropertyName = "PurchaseDate",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                ContentType = enGridColumnContentType.DateTime
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UOM"),
                Key = "UnitOfMeasureName",
                DataPropertyName = "UnitOfMeasureName",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // The format is built from CLocale.DigitsAfterDecimalInQuantity. With 3 digits, "0."
            // plus "000" gives "0.000", so a stock of 12.5 shows as 12.500. The same pattern is
            // used for every numeric column in both grids.
            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_STOCK_AVAILABLE"),
                Key = "StockAvailable",
                DataPropertyName = "StockAvailable",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_IN_SHOP"),
                Key = "StockInShop",
                DataPropertyName = "StockInShop",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_IN_STOREROOM"),
                Key = "StockInStoreroom",
                DataPropertyName = "StockInStoreroom",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            // StockCounted is the only column whose ReadOnly follows m_IsReadOnly; every other
            // column is fixed read-only. A count is therefore the one value a user can type, and
            // only for status 0 or 1 with the permission granted.
            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("STOCK_COUNTED"),
                Key = "StockCounted",
                DataPropertyName = "StockCounted",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = m_IsReadOnly,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("SHORT"),
                Key = "StockShort",
                DataPropertyName = "StockShort",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("OVER"),
                Key = "StockOver",
                DataPropertyName = "StockOver",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("AMOUNT"),
                Key = "CashDifference",
                DataPropertyName = "CashDifference",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemBatches.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COMMENTS"),
                Key = "StockAuditComments",
                DataPropertyName = "StockAuditComments",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // The summary grid repeats the batch grid's columns in the same order, without
            // PurchaseReferenceNumber and PurchaseDate.
            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_CODE"),
                Key = "ItemCode",
                DataPropertyName = "ItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true,
                Summary = iGAggregateFunction.Count
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"),
                Key = "InternationalItemCode",
                DataPropertyName = "InternationalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"),
                Key = "InternalItemCode",
                DataPropertyName = "InternalItemCode",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_NAME"),
                Key = "ItemName",
                DataPropertyName = "ItemName",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"),
                Key = "ItemDescription",
                DataPropertyName = "ItemDescription",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_UOM"),
                Key = "UnitOfMeasureName",
                DataPropertyName = "UnitOfMeasureName",
                Width = 0,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_STOCK_AVAILABLE"),
                Key = "StockAvailable",
                DataPropertyName = "StockAvailable",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_IN_SHOP"),
                Key = "StockInShop",
                DataPropertyName = "StockInShop",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COL_IN_STOREROOM"),
                Key = "StockInStoreroom",
                DataPropertyName = "StockInStoreroom",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            // Same rule as the batch grid's StockCounted column: editable exactly when
            // m_IsReadOnly is false.
            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("STOCK_COUNTED"),
                Key = "StockCounted",
                DataPropertyName = "StockCounted",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = m_IsReadOnly,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("SHORT"),
                Key = "StockShort",
                DataPropertyName = "StockShort",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("OVER"),
                Key = "StockOver",
                DataPropertyName = "StockOver",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("AMOUNT"),
                Key = "CashDifference",
                DataPropertyName = "CashDifference",
                Width = 100,
                TextAlignment = iGContentAlignment.MiddleRight,
                ReadOnly = true,
                DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'),
                Summary = iGAggregateFunction.Sum
            });

            GridStockItemSummary.AddColumn(new iGridEx.iGridColDef()
            {
                HeaderText = CLocale.GetTextByName("COMMENTS"),
                Key = "StockAuditComments",
                DataPropertyName = "StockAuditComments",
                Width = 200,
                TextAlignment = iGContentAlignment.MiddleLeft,
                ReadOnly = true
            });

            // Called only once every column of both grids has been added.
            RefreshSummaryAndInventoryGrids();

            // Saved form properties are applied last, after the grids have their columns.
            // FormClosing writes them back with SaveFormProperties, using the same runtime type as
            // the key.
            FormsManager.ApplyFormProperties(this.GetType(), this);

        }

        /// <summary>
        /// FormClosing is raised however the dialog closes, so properties are saved on every close.
        /// This handler never cancels the close.
        /// </summary>
        private void ItemStockAuditDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormsManager.SaveFormProperties(this.GetType(), this);

        }

        /// <summary>
        /// Refills the selected tab's comment box from ItemsStockAudit only when the box is empty,
        /// so text already typed is kept. For example, if the created-by box is cleared and that
        /// tab is selected again, the stored CreatedByComments come back. Selecting any other tab
        /// does nothing.
        /// </summary>
        private void ctrlTabComments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabComments.SelectedTab == tabCreatedBy)
            {
                if (string.IsNullOrEmpty(fldCreatedByComments._Value))
                {
                    fldCreatedByComments._Value = ItemsStockAudit.CreatedByComments ?? "";
                }
            }
            else if (ctrlTabComments.SelectedTab == tabCompletedBy)
            {
                if (string.IsNullOrEmpty(fldCompletedByComments._Value))
                {
                    fldCompletedByComments._Value = ItemsStockAudit.CompletedByComments ?? "";
                }
            }
            else if (ctrlTabComments.SelectedTab == tabVerifiedBy)
            {
                if (string.IsNullOrEmpty(fldVerifiedByComments._Value))
                {
                    fldVerifiedByComments._Value = ItemsStockAudit.VerifiedByComments ?? "";
                }
            }
            else if (ctrlTabComments.SelectedTab == tabApprovedBy)
            {
                if (string.IsNullOrEmpty(fldApprovedByComments._Value))
                {
                    fldApprovedByComments._Value = ItemsStockAudit.ApprovedByComments ?? "";
                }
            }
        }

        /// <summary>
        /// Forwards to the inventory handler with this button as sender, so both toolbars share one
        /// add path.
        /// </summary>
        private void btnAddItemsSummary_Click(object sender, EventArgs e)
        {
            btnAddItemsInventory_Click(sender, e);
        }
    }
}

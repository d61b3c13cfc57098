/*
 * A Windows Forms dialog that creates or edits one stock return. The user adds items in three
 * ways: scanning codes or names into a toolbar lookup box, choosing from the quick item list, or
 * importing a CSV, text or Excel file. Each requested quantity is spread over the item's stock
 * batches, oldest first. The summary grid holds one row per item with its total returned, and the
 * details grid holds one row per batch line; the row maps, the row Tags and
 * m_ItemStockReturn.ItemStockReturnDetails keep the two in step. Load must run first: it builds
 * the columns, decides from the status whether editing is allowed, and creates or reloads the
 * return. Saving rebuilds the detail list from the details grid, and Verify and Approve then move
 * the status to 2 and 3.
 */
#region NAMESPACES
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using FastReport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
#endregion

namespace ElteRio.LinkedPOS
{
    public partial class ItemStockReturnDialog : ThemedForm
    {
        #region CONTROL IDENTIFIERS

        /// <summary>
        /// Column index of the delete image column in the summary grid. Load adds that image column
        /// before any other, and only when the return is editable, so that it lands at index 0. In
        /// read-only mode column 0 is the item code, and the mouse-up handler returns before it
        /// ever compares against this index.
        /// </summary>
        public const int CELL_INDEX_DEL = 0;

        #endregion

        #region EVENTS

        /// <summary>
        /// Represents a listener when OK (SAVE) button clicked.
        /// </summary>
        public event OKDialog OnOKDialog;

        /// <summary>
        /// Represents a listener when CANCEL (CLOSE) button clicked.
        /// </summary>
        public event CancelDialog OnCancelDialog;

        /// <summary>
        /// Represents a listener when VERIFY (YES) button clicked.
        /// </summary>
        public event VerifyDialog OnVerifyDialog;

        /// <summary>
        /// Represents a listener when APPROVE (NO) button clicked.
        /// </summary>
        public event ApproveDialog OnApproveDialog;

        #endregion

        #region INTERNAL OBJECTS / FIELDS

        Dictionary<string, VMItemStockReturnDetails> DbReturnItemStockDetails = new Dictionary<string, VMItemStockReturnDetails>(StringComparer.OrdinalIgnoreCase);

        Dictionary<string, VMItemStockReturnDetails> ReturnItemStockDetails = new Dictionary<string, VMItemStockReturnDetails>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Backing field for ObjectMode. ADD makes Load build a fresh return with a new id; any
        /// other value makes Load reload the return named by ItemStockReturn.ItemStockReturnIdPK.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        enObjectMode m_ObjectMode;

        /// <summary>
        /// The return being edited. It is passed by ref to GetStockReturn and replaced by the
        /// loaded copy. Grid edits remove from and add to its ItemStockReturnDetails list, and
        /// SaveStockTransferReturn rebuilds that list from the details grid rows before every save.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        VMItemStockReturns m_ItemStockReturn;

        /// <summary>
        /// Filled by GetOffice on load. When it stays null, the from office falls back to the
        /// CAppConfig office values, both in Load and again in SaveStockTransferReturn.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        VMOrgOffices m_ReturnFromOffice;

        /// <summary>
        /// Filled by GetOffice on load. When it stays null, the to office falls back to id -1, code
        /// "0001" and the localized HEAD_OFFICE text, both in Load and again on save.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        VMOrgOffices m_ReturnToOffice;

        bool m_IsDirty = false;

        static List<CFilter> m_ItemsFilters = null;

        static CSelectedFilter m_ItemsSelectedFilter = null;

        /// <summary>
        /// Text typed into either lookup box is queued here when Enter is pressed and drained by
        /// the timer. The key handler therefore returns at once, and entries are processed in the
        /// order they were entered.
        /// </summary>
        Queue<string> ItemsQueue = new Queue<string>();

        /// <summary>
        /// A Windows Forms timer, enabled from construction and ticking every 250 ms on the UI
        /// thread. Each tick empties the whole queue, unless an error ends the tick early, so a
        /// burst of scans is handled in a single pass.
        /// </summary>
        Timer timerAddItem = new Timer() { Enabled = true, Interval = 250 };

        /// <summary>
        /// Set once the details tab has been selected, either by the user or by the import handler.
        /// While it is still false, the import handler selects the details tab and then switches
        /// back to the summary tab before filling the grids.
        /// </summary>
        bool IsDetailsTabVisited = false;

        /// <summary>
        /// True by default. Load clears it only when there is no return yet or when the status is 1
        /// or 2. It decides whether the delete column exists, whether the summary StockReturned
        /// column accepts edits, whether delete cells are set up, and whether clicks in the summary
        /// grid can delete rows.
        /// </summary>
        bool m_IsReadOnly = true;

        /// <summary>
        /// Maps each summary record to its grid row, so that AddUpdateStockReturnSummaryItem can
        /// rewrite an existing row instead of adding a new one. The keys are the record objects
        /// themselves, which is why callers pass the same merged copy for repeated lines of one
        /// item.
        /// </summary>
        Dictionary<VMItemStockReturnDetails, iGRow> m_ItemStockReturnSummaryRowMap = new Dictionary<VMItemStockReturnDetails, iGRow>();

        /// <summary>
        /// Maps each detail record to its details grid row, for in-place updates by
        /// AddUpdateStockReturnDetailsItem. It is cleared whenever the details grid is cleared, and
        /// it is rebuilt from the remaining rows after a summary row is deleted.
        /// </summary>
        Dictionary<VMItemStockReturnDetails, iGRow> m_ItemStockReturnDetailRowMap = new Dictionary<VMItemStockReturnDetails, iGRow>();

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Set by the caller before the dialog is shown; Load reads it once to decide between
        /// creating and reloading a return.
        /// </summary>
        public enObjectMode ObjectMode { get { return m_ObjectMode; } set { m_ObjectMode = value; } }

        /// <summary>
        /// For any mode other than ADD, the caller sets this to a return whose ItemStockReturnIdPK
        /// is used to reload it from storage. In ADD mode Load replaces it with a new object.
        /// </summary>
        public VMItemStockReturns ItemStockReturn
        { get { return m_ItemStockReturn; } set { m_ItemStockReturn = value; } }

        /// <summary>
        /// Load passes the backing field by ref to GetOffice, so a value set here before the dialog
        /// loads can be replaced.
        /// </summary>
        public VMOrgOffices ReturnFromOffice
        { get { return m_ReturnFromOffice; } set { m_ReturnFromOffice = value; } }

        /// <summary>
        /// Load passes the backing field by ref to GetOffice, so a value set here before the dialog
        /// loads can be replaced.
        /// </summary>
        public VMOrgOffices ReturnToOffice
        { get { return m_ReturnToOffice; } set { m_ReturnToOffice = value; } }

        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// New instance constructor.
        /// </summary>
        public ItemStockReturnDialog()
        {
            //Set culture of the new from related to the App.
            CLocale.SetLayout(this);

            InitializeComponent();

            // The summary grid's only image, at index 0, is the delete icon.
            // AddUpdateStockReturnSummaryItem assigns it to the delete cell through ImageIndex =
            // 0.
            ImageList imageList = new ImageList() { ImageSize = new System.Drawing.Size(24, 24) };
            imageList.Images.Add(global::ElteRio.LinkedPOS.Properties.Resources.delete2_24x24);
            GridItemStockReturnSummary.ImageList = imageList;

            // The timer was created enabled, so once this handler is attached, ticks start
            // arriving as soon as the form's message loop runs.
            timerAddItem.Tick += new EventHandler(this.timerAddItems_Tick);
        }
        #endregion

        #region INITIALIZE

        /// <summary>
        /// Builds the dialog in a fixed order: localize the toolbar texts, settle the editable
        /// flag, add the grid columns, load the offices, create or reload the return, then set the
        /// workflow buttons. The editable flag must be known before the columns are added, because
        /// it decides both the delete column and whether the summary StockReturned column is read
        /// only.
        /// </summary>
        private void ItemStockReturnDetailsDialog_Load(object sender, EventArgs e)
        {
            // Skips all localization and data calls when the form is opened in the designer.
            if (base.DesignMode)
            {
                return;
            }

            #region LOCALIZE LANGUAGE

            // Each control's designer text serves as the key for the localized lookup, and the
            // result becomes both the visible text and the tooltip.
            btnAddItemsSummary.Text = btnAddItemsSummary.ToolTipText = CLocale.GetTextByName(btnAddItemsSummary.Text);
            ddImportExportSummary.Text = ddImportExportSummary.ToolTipText = CLocale.GetTextByName(ddImportExportSummary.Text);
            btnImportItemsSummary.Text = btnImportItemsSummary.ToolTipText = CLocale.GetTextByName(btnImportItemsSummary.Text);

            btnAddItemsDetails.Text = btnAddItemsDetails.ToolTipText = CLocale.GetTextByName(btnAddItemsDetails.Text);
            ddImportExportDetails.Text = ddImportExportDetails.ToolTipText = CLocale.GetTextByName(ddImportExportDetails.Text);
            btnImportItemsDetails.Text = btnImportItemsDetails.ToolTipText = CLocale.GetTextByName(btnImportItemsDetails.Text);

            GridItemStockReturnSummary_btnOptions.Text = GridItemStockReturnSummary_btnOptions.ToolTipText = CLocale.GetTextByName(GridItemStockReturnSummary_btnOptions.Text);
            GridItemStockReturnSummary_btnOptions_PrintGrid.Text = GridItemStockReturnSummary_btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(GridItemStockReturnSummary_btnOptions_PrintGrid.Text);
            GridItemStockReturnSummary_btnOptions_ExportToExcel.Text = GridItemStockReturnSummary_btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(GridItemStockReturnSummary_btnOptions_ExportToExcel.Text);

            GridItemStockReturnDetails_btnOptions.Text = GridItemStockReturnDetails_btnOptions.ToolTipText = CLocale.GetTextByName(GridItemStockReturnDetails_btnOptions.Text);
            GridItemStockReturnDetails_btnOptions_PrintGrid.Text = GridItemStockReturnDetails_btnOptions_PrintGrid.ToolTipText = CLocale.GetTextByName(GridItemStockReturnDetails_btnOptions_PrintGrid.Text);
            GridItemStockReturnDetails_btnOptions_ExportToExcel.Text = GridItemStockReturnDetails_btnOptions_ExportToExcel.ToolTipText = CLocale.GetTextByName(GridItemStockReturnDetails_btnOptions_ExportToExcel.Text);

            #endregion

            #region ADD GRID COLUMNS

            // Editable only for a new return, for status 1 (set on creation), or for status 2 (set
            // by Verify). A return with any other status, such as 3 after Approve, opens with
            // read-only grids.
            if (m_ItemStockReturn == null || m_ItemStockReturn.ItemStockReturnStatusIdFK == 1 || m_ItemStockReturn.ItemStockReturnStatusIdFK == 2)
            {
                //This mode will be opened for creating or verifying the stock return.

                m_IsReadOnly = false;

                // Added before every other column, so it sits at index CELL_INDEX_DEL = 0.
                GridItemStockReturnSummary.AddImageColumn("DeleteRecord", System.Windows.Forms.Cursors.Hand, false);
            }

            // The Count summary on the code column gives the number of summary rows in the grid
            // footer.
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_CODE"), Key = "ItemCode", DataPropertyName = "ItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true, Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Count });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"), Key = "InternationalItemCode", DataPropertyName = "InternationalItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"), Key = "InternalItemCode", DataPropertyName = "InternalItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_NAME"), Key = "ItemName", DataPropertyName = "ItemName", Width = 200, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"), Key = "ItemDescription", DataPropertyName = "ItemDescription", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_COLOR"), Key = "ItemColor", DataPropertyName = "ItemColor", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_SIZE"), Key = "ItemSize", DataPropertyName = "ItemSize", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UOM"), Key = "UnitOfMeasureName", DataPropertyName = "UnitOfMeasureName", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            // The format is "0." followed by DigitsAfterDecimalInQuantity zeros; for example, 2
            // digits give "0.00", so 3.5 is shown as 3.50. The Sum summary totals the column in
            // the footer.
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_STOCK_AVAILABLE"), Key = "StockAvailable", DataPropertyName = "StockAvailable", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Sum });
            // The only summary column that can be edited, and only while m_IsReadOnly is false.
            // Committed edits reach GridItemStockReturnSummary_OnCellValueChanged, which validates
            // the value and rebuilds that item's detail lines.
            GridItemStockReturnSummary.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_RETURN"), Key = "StockReturned", DataPropertyName = "StockReturned", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = m_IsReadOnly, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Sum,ApplyToAllCellsButton = true });

            // Every details column is read only. Detail rows change only through summary edits,
            // scans, deletes, the quick item list or imports.
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_CODE"), Key = "ItemCode", DataPropertyName = "ItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true, Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Count });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INTL_ITEM_CODE"), Key = "InternationalItemCode", DataPropertyName = "InternationalItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_INT_ITEM_CODE"), Key = "InternalItemCode", DataPropertyName = "InternalItemCode", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_NAME"), Key = "ItemName", DataPropertyName = "ItemName", Width = 200, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_DESCRIPTION"), Key = "ItemDescription", DataPropertyName = "ItemDescription", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_COLOR"), Key = "ItemColor", DataPropertyName = "ItemColor", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_SIZE"), Key = "ItemSize", DataPropertyName = "ItemSize", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_UOM"), Key = "UnitOfMeasureName", DataPropertyName = "UnitOfMeasureName", Width = 0, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft, ReadOnly = true });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_STOCK_AVAILABLE"), Key = "StockAvailable", DataPropertyName = "StockAvailable", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Sum });
            GridItemStockReturnDetails.AddColumn(new iGridEx.iGridColDef() { HeaderText = CLocale.GetTextByName("COL_RETURN"), Key = "StockReturned", DataPropertyName = "StockReturned", Width = 100, TextAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight, ReadOnly = true, DataFormat = "0." + "".PadLeft(CLocale.DigitsAfterDecimalInQuantity, '0'), Summary = TenTec.Windows.iGridLib.iGAggregateFunction.Sum });

            #endregion

            #region LOAD SUPPLIER AND INVOICE

            // Both offices are requested with the same argument, -1. Whichever comes back null
            // falls back to the values in the branches below.
            CClientContext.Current.LinkedPOS.GetOffice(-1, ref m_ReturnFromOffice);
            CClientContext.Current.LinkedPOS.GetOffice(-1, ref m_ReturnToOffice);

            //-----

            if (ObjectMode == enObjectMode.ADD)
            {
                // A new return gets a fresh GUID id and status 1 for both status fields. Status 1
                // is the state in which a reopened return is editable and Verify can be enabled.
                VMItemStockReturns newItemStockReturns = new VMItemStockReturns();
                newItemStockReturns.Action = enAction.ADD;
                newItemStockReturns.ItemStockReturnIdPK = Guid.NewGuid().ToString();
                newItemStockReturns.ItemStockReturnStatusIdFK = 1;
                newItemStockReturns.HeadOfficeStockRetrnStatusIdFK = 1;

                ItemStockReturn = newItemStockReturns;

                // The from office uses the loaded office when there is one, and otherwise the
                // office configured in CAppConfig.
                if (m_ReturnFromOffice != null)
                {
                    ItemStockReturn.ReturnFromOfficeIdFK = m_ReturnFromOffice.OfficeIdPK;
                    ItemStockReturn.ReturnFromOfficeCode = m_ReturnFromOffice.OfficeCode;
                    ItemStockReturn.ReturnFromOfficeName = m_ReturnFromOffice.OfficeName;
                }
                else
                {
                    ItemStockReturn.ReturnFromOfficeIdFK = CAppConfig.OfficeId;
                    ItemStockReturn.ReturnFromOfficeCode = CAppConfig.OfficeCode;
                    ItemStockReturn.ReturnFromOfficeName = CAppConfig.OfficeName;
                }

                // With no to office found, the id is set to -1, the code to "0001" and the name to
                // the localized HEAD_OFFICE text.
                if (m_ReturnToOffice != null)
                {
                    ItemStockReturn.ReturnToOfficeIdFK = m_ReturnToOffice.OfficeIdPK;
                    ItemStockReturn.ReturnToOfficeCode = m_ReturnToOffice.OfficeCode;
                    ItemStockReturn.ReturnToOfficeName = m_ReturnToOffice.OfficeName;
                }
                else
                {
                    ItemStockReturn.ReturnToOfficeIdFK = -1;
                    ItemStockReturn.ReturnToOfficeCode = "0001";
                    ItemStockReturn.ReturnToOfficeName = CLocale.GetTextByName("HEAD_OFFICE", "Head Office");
                }

                // Shows the destination as "Name(Code)". With the fallback above this is, for
                // example, "Head Office(0001)".
                fldTransferFrom._Value = string.Format("{0}({1})", ItemStockReturn.ReturnToOfficeName, ItemStockReturn.ReturnToOfficeCode);

                // A new return can only be saved here. Verify and Approve become available when it
                // is reopened with status 1 or 2 and the permission check passes.
                btnVerifyStockReturn.Enabled = false;
                btnApproveStockReturn.Enabled = false;
            }
            else
            {
                //Get stock transfer from DB.
                CClientContext.Current.LinkedPOS.GetStockReturn(m_ItemStockReturn.ItemStockReturnIdPK, ref m_ItemStockReturn);

                #region INTITALIZE GRID DATA

                // The ?. makes the comparison false when the list is null, so a stored return
                // without details simply loads with empty grids.
                if (m_ItemStockReturn.ItemStockReturnDetails?.Count > 0)
                {
                    //This dictionary is particularly used for item summary grid.
                    //Here it is double checked whether the given has already dups in DB.
                    Dictionary<string, VMItemStockReturnDetails> _Dict = new Dictionary<string, VMItemStockReturnDetails>(StringComparer.OrdinalIgnoreCase);

                    VMItemStockReturnDetails _ItemTransferDetail = null;

                    // Every stored line goes into the details grid as it is. Lines that share an
                    // ItemIdFK are merged into one summary record per item, compared without
                    // regard to case.
                    for (int rows = m_ItemStockReturn.ItemStockReturnDetails.Count, i = 0; i < rows; i++)
                    {
                        _ItemTransferDetail = m_ItemStockReturn.ItemStockReturnDetails[i];

                        //Actual transfer details from DB.
                        AddUpdateStockReturnDetailsItem(_ItemTransferDetail);

                        //Checking whether dup data exists in DB.
                        //When there is a duplication, the dup data will be merged into one data called summary.
                        if (!_Dict.ContainsKey(_ItemTransferDetail.ItemIdFK))
                        {
                            // The first line of an item is copied with InjectFrom, so the totals
                            // added later change only the copy and never the detail record shown
                            // in the details grid.
                            _Dict[_ItemTransferDetail.ItemIdFK] = new VMItemStockReturnDetails().InjectFrom<VMItemStockReturnDetails>(_ItemTransferDetail) as VMItemStockReturnDetails;
                        }
                        else
                        {
                            // For example, two batch lines for one item returning 3 and 2 give a
                            // summary of 5. Because the same copy is passed to
                            // AddUpdateStockReturnSummaryItem each time, the row map makes the
                            // second call rewrite the existing row instead of adding another.
                            _Dict[_ItemTransferDetail.ItemIdFK].StockAvailable += _ItemTransferDetail.StockAvailable;
                            _Dict[_ItemTransferDetail.ItemIdFK].StockReturned += _ItemTransferDetail.StockReturned;
                        }

                        //Inserting the summary too.
                        AddUpdateStockReturnSummaryItem(_Dict[_ItemTransferDetail.ItemIdFK]);
                    }
                }

                #endregion

                // A reloaded return is marked UPDATE. This also keeps Verify from overwriting its
                // Created fields.
                m_ItemStockReturn.Action = enAction.UPDATE;

                fldReferenceNumber._Value = ItemStockReturn.ReturnReferenceNumber;
                fldTransferFrom._Value = string.Format("{0}({1})", ItemStockReturn.ReturnToOfficeName, ItemStockReturn.ReturnToOfficeCode);


                // Status 1: Verify is enabled only when CheckAnyPermissions returns OK for the
                // listed ids. Approve is disabled and Save stays on.
                if (m_ItemStockReturn.ItemStockReturnStatusIdFK == 1)
                {
                    btnVerifyStockReturn.Enabled = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 127 }) == enReturnCode.OK;

                    btnApproveStockReturn.Enabled = false;
                    btnSave.Enabled = true;
                }
                else if (m_ItemStockReturn.ItemStockReturnStatusIdFK == 2)
                {
                    btnVerifyStockReturn.Enabled = false;

                    // Status 2: Approve is enabled only when CheckAnyPermissions returns OK for
                    // its listed ids. Verify is disabled and Save stays on.
                    btnApproveStockReturn.Enabled = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 74 }) == enReturnCode.OK;

                    btnSave.Enabled = true;
                }
                else
                {
                    // Any other status disables Save, Verify and Approve, in line with the
                    // read-only grids set up above.
                    btnVerifyStockReturn.Enabled = false;
                    btnApproveStockReturn.Enabled = false;
                    btnSave.Enabled = false;
                }
            }

            #endregion

            // Applies the form properties stored under this form type. SaveFormProperties on
            // closing writes them back under the same key.
            FormsManager.ApplyFormProperties(GetType(), this);
        }

        #endregion

        #region EVENT HANDLERS OF THE FORM

        /// <summary>
        /// Runs on every close path, including the closes after Save, Verify and Approve, so the
        /// form properties are stored each time.
        /// </summary>
        private void ItemStockReturnDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region SAVE FORM PROPERTIES

            FormsManager.SaveFormProperties(GetType(), this);

            #endregion
        }

        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the details tab is tracked. Once this flag is set, the import handler no longer
            // switches tabs.
            if (ctrlTab.SelectedTab == tabDetails)
            {
                IsDetailsTabVisited = true;
            }
        }

        #endregion

        #region ITEMS QUEUE / INCREMENETAL ID SCANNING BEHAVIOR

        /// <summary>
        /// Shared by both lookup boxes. Only Enter acts: the raw text is queued, the box is cleared
        /// and focus stays in it, ready for the next scan.
        /// </summary>
        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var textBox = sender as ToolStripTextBox;
                if (textBox != null)
                {
                    // Queued untrimmed. Trimming and skipping blank entries happen when the timer
                    // tick processes the queue.
                    ItemsQueue.Enqueue(textBox.Text);

                    textBox.Text = "";
                    textBox.Focus();
                }
            }
        }

        /// <summary>
        /// Drains the queue. Each entry is trimmed and looked up among the sellable items, first by
        /// code and then by name. If the item already has a summary row, its DefaultSellingQuantity
        /// is added to that row and the item's batch lines are rebuilt; otherwise a copy of the
        /// item goes through MatchStockReturnBatches as a new line. Unknown entries show an error
        /// and processing moves on to the next entry.
        /// </summary>
        private void timerAddItems_Tick(object sender, EventArgs e)
        {
            VMItem _Item = null;
            string str = string.Empty;

            while (ItemsQueue.Count > 0)
            {
                str = ItemsQueue.Dequeue();
                str = str.Trim();
                _Item = null;

                if (!string.IsNullOrWhiteSpace(str))
                {
                    // A match by code takes precedence; the name lookup is tried only when the
                    // code lookup returns null.
                    if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(str) != null)
                    {
                        _Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(str);
                    }
                    else if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(str) != null)
                    {
                        _Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(str);
                    }

                    #region PROCESSING THE SCANNED ITEM

                    // An entry that matches neither code nor name skips everything below and shows
                    // the "not found" message with the trimmed text.
                    if (_Item != null)
                    {
                        //Grant total of the available quantity of the given item. 
                        decimal _ItemStockSum = 0.0M;

                        List<VMItemStock> _ItemsStockBatchesList = null;

                        CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_Item.ItemIdPK, null, ref _ItemsStockBatchesList);

                        if (_ItemsStockBatchesList?.Count > 0)
                        {
                            // The sum of StockAvailable over all of the item's batches caps the
                            // quantity that can be returned. For example, batches holding 4 and 6
                            // allow at most 10.
                            _ItemStockSum = _ItemsStockBatchesList.Sum(isb => isb.StockAvailable);
                        }

                        //-----

                        decimal _ReturnQty = 0.0M;

                        iGRow _sRow = null;
                        VMItemStockReturnDetails _sItemStockReturnDetail = null;
                        VMItemStockReturnDetails _SelectedRecord = null;

                        // Finds the item's summary row by ItemIdFK, ignoring case. The new total
                        // is the current returned quantity plus DefaultSellingQuantity; for
                        // example, 9 plus 1 gives 10.
                        for (int rows = GridItemStockReturnSummary.Rows.Count, i = 0; i < rows; i++)
                        {
                            _sItemStockReturnDetail = GridItemStockReturnSummary.Rows[i].Tag as VMItemStockReturnDetails;

                            if (string.Compare(_Item.ItemIdPK, _sItemStockReturnDetail.ItemIdFK, true) == 0)
                            {
                                _SelectedRecord = _sItemStockReturnDetail;
                                _sRow = GridItemStockReturnSummary.Rows[i];
                                _ReturnQty = _sItemStockReturnDetail.StockReturned + _Item.DefaultSellingQuantity;
                                break;
                            }
                        }

                        if (_SelectedRecord != null)
                        {
                            // With a cap of 10 and 10 already returned, another scan asks for 11
                            // and is refused. The return leaves the whole tick, so any entries
                            // still queued wait for the next tick.
                            if (_ReturnQty > _ItemStockSum)
                            {
                                Msg.Err(CLocale.GetTextByName("ERR_AVAILABLE_QTY_LT_TRANSFER_QTY", "Available quantity is less than transfer quantity."));
                                return;
                            }

                            #region UPDATE

                            // The summary record takes the new total first; the detail lines are
                            // then rebuilt from scratch for that total.
                            _SelectedRecord.StockReturned = _ReturnQty;

                            // Remembers where the item's first detail row stood, so that the
                            // rebuilt lines go back to the same place in the details grid.
                            int _DIndex = -1;

                            VMItemStockReturnDetails _DRec = null;
                            List<iGRow> _DRecRows = new List<iGRow>();

                            // Remove details records and grid detail rows and update db.
                            for (int rows = GridItemStockReturnDetails.Rows.Count, i = 0; i < rows; i++)
                            {
                                _DRec = GridItemStockReturnDetails.Rows[i].Tag as VMItemStockReturnDetails;

                                if (string.Compare(_Item.ItemIdPK, _DRec.ItemIdFK, true) == 0)
                                {
                                    //Identify the first item index here.
                                    if (_DIndex == -1)
                                    {
                                        _DIndex = i;
                                    }

                                    //Remove the details item.
                                    m_ItemStockReturn.ItemStockReturnDetails.Remove(_DRec);

                                    //Remove the grid row.
                                    GridItemStockReturnDetails.Rows.RemoveAt(GridItemStockReturnDetails.Rows[i].Index);

                                    // The row just removed shifts every later row up by one, so
                                    // both the index and the row count step back to avoid skipping
                                    // the next row.
                                    i--;
                                    rows--;
                                }
                            }

                            // Splits the new total over the batches, oldest first. The unallocated
                            // remainder it returns is not needed here, because the check above
                            // already kept the total within the batch sum. The new lines are
                            // placed only in the details grid; SaveStockTransferReturn later
                            // rebuilds ItemStockReturnDetails from the grid rows.
                            List<VMItemStockReturnDetails> newDetailsItems = new List<VMItemStockReturnDetails>();
                            CreateStockReturnDetails(_Item, _ReturnQty, _ItemsStockBatchesList, newDetailsItems);

                            //Update summary grid.
                            AddUpdateStockReturnSummaryItem(_SelectedRecord, _sRow);

                            //Update detail grid and the stock transfer items.
                            iGRow _SelectedRow = null;

                            for (int i = 0; i < newDetailsItems.Count; i++)
                            {
                                // Each new line is inserted at the running index, which then
                                // advances, so the lines keep their oldest-first order within the
                                // grid.
                                _SelectedRow = GridItemStockReturnDetails.Rows.Insert(_DIndex);

                                AddUpdateStockReturnDetailsItem(newDetailsItems[i], _SelectedRow);
                                _DIndex++;
                            }

                            #endregion
                        }
                        else
                        {
                            // A copy is taken before Quantity is set, which leaves the object
                            // returned by the cache untouched.
                            _Item = new VMItem().InjectFrom<VMItem>(_Item) as VMItem;
                            _Item.Quantity = _Item.DefaultSellingQuantity;

                            // An item that has no summary row yet is appended through the same
                            // batch matching as the quick item list and imports, including the
                            // short-stock report.
                            MatchStockReturnBatches(new List<VMItem>() { _Item });
                        }

                        #endregion                        
                    }
                    else
                    {
                        Msg.Err(String.Format("{0} not found.", str));
                    }
                }
            }

        }

        #endregion   

        #region TOOLBAR EVENTS

        /// <summary>
        /// Shared by both add buttons. The current summary rows are handed to the quick item list
        /// as items whose Quantity equals the returned amount. On OK with a non-empty result, the
        /// whole return is rebuilt from that list. Cancel, or an empty list, leaves the grids and
        /// the return unchanged.
        /// </summary>
        private void btnAddItemsDetails_Click(object sender, EventArgs e)
        {
            #region ADD/UPDATE "SELECTED ITEMS LIST" TO THE "QUICK ITEM SELECTION DIALOG" 

            List<VMItem> _SelectedItemsList = new List<VMItem>();

            Dictionary<string, decimal> _Dict = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

            //Copy ItemsTransferSummary to _SelectedItemList
            VMItem selectedItem = null;
            VMItemStockReturnDetails selectedItemStockReturnDetailsSummary = null;

            foreach (iGRow row in GridItemStockReturnSummary.Rows)
            {
                selectedItemStockReturnDetailsSummary = (row.Tag as VMItemStockReturnDetails);
                // Each summary row is turned back into the cached sellable item, then copied so
                // that setting Quantity does not touch the cached object.
                selectedItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(selectedItemStockReturnDetailsSummary.ItemIdFK);
                selectedItem = new VMItem().InjectFrom<VMItem>(selectedItem) as VMItem;

                selectedItem.Quantity = selectedItemStockReturnDetailsSummary.StockReturned;

                _SelectedItemsList.Add(selectedItem);

                if (!_Dict.ContainsKey(selectedItem.ItemIdPK))
                {
                    _Dict[selectedItem.ItemIdPK] = 0.0M;
                }

                _Dict[selectedItem.ItemIdPK] += selectedItem.Quantity;
            }

            //-----

            using (QuickItemListDialog criteriaDialog = new QuickItemListDialog())
            {
                criteriaDialog._SelectedItemsList = _SelectedItemsList;
                criteriaDialog.ValidateAvailableStock = true;
                criteriaDialog.DefaultQuantity = 0.0M;

                if (criteriaDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                if (criteriaDialog._SelectedItemsList == null || criteriaDialog._SelectedItemsList.Count == 0)
                {
                    return;
                }

                // The dialog's list replaces the one built above. Items kept from before come back
                // with whatever quantity the dialog now holds.
                _SelectedItemsList = criteriaDialog._SelectedItemsList;
            }

            #endregion

            //-----

            #region RESET ALL

            m_ItemStockReturnDetailRowMap.Clear();
            // Both maps, both grids and the return's detail lines are all cleared, so the
            // selection replaces the whole return instead of adding to it. Clearing the maps
            // together with the rows keeps AddUpdate calls from writing into rows that no longer
            // exist.
            m_ItemStockReturnSummaryRowMap.Clear();
            GridItemStockReturnSummary.Rows.Clear();
            GridItemStockReturnDetails.Rows.Clear();
            m_ItemStockReturn.ItemStockReturnDetails.Clear();

            #endregion

            // Recreates every detail and summary row from the selected items and their batch
            // stock.
            MatchStockReturnBatches(_SelectedItemsList);
        }

        /// <summary>
        /// Shared by both import buttons. A first dialog picks the source type, the file and the
        /// lookup options; a second, format-specific dialog then reads the file into a list of
        /// items. Items repeated in the file are merged by id, the grids and the return's lines are
        /// cleared, and everything is rebuilt through MatchStockReturnBatches.
        /// </summary>
        private void btnImportItems_Click(object sender, EventArgs e)
        {
            #region SELECT SOURCE TYPE / FILE / LOOKUP MODE

            string _SelectedSourceType = "";
            string _SelectedFileName = "";
            bool _FindItemByItemCode = false;
            bool _FindItemByItemName = false;
            bool _IncludeItemsWithZeroQty = false;

            using (var criteriaDialog = new ImportStockTransferStep1Dialog())
            {
                criteriaDialog.StockReturn = true;

                // Cancelling the first dialog returns before anything has been read or cleared.
                if (criteriaDialog.ShowDialog(CClientGlobal.MainWindowInstance) != DialogResult.OK)
                {
                    return; // Cancelled by User.
                }

                _SelectedSourceType = criteriaDialog.SelectedSourceType;
                _SelectedFileName = criteriaDialog.SelectedFileName;
                _FindItemByItemCode = criteriaDialog.FindItemByItemCode;
                _FindItemByItemName = criteriaDialog.FindItemByItemName;
                _IncludeItemsWithZeroQty = criteriaDialog.IncludeItemsWithZeroQuantity;
            }

            #endregion

            //---------

            #region IMPORT

            List<VMItem> _ItemsList = null;

            // The format dialogs run only for a file that exists. The source type is matched
            // case-insensitively against the three known names.
            if (File.Exists(_SelectedFileName))
            {
                if (string.Compare(_SelectedSourceType, "CSV_FILE", true) == 0)
                {
                    using (var dialog = new ImportStockTransferFromCSVFileDialog())
                    {
                        dialog.SelectedSourceType = _SelectedSourceType;
                        dialog.SelectedFileName = _SelectedFileName;
                        dialog.FindItemByItemCode = _FindItemByItemCode;
                        dialog.FindItemByItemName = _FindItemByItemName;
                        dialog.IncludeItemsWithZeroQuantity = _IncludeItemsWithZeroQty;

                        dialog.ShowDialog(CClientGlobal.MainWindowInstance);

                        _ItemsList = dialog._ItemsList;
                    }
                }
                else if (string.Compare(_SelectedSourceType, "TEXT_FILE", true) == 0)
                {
                    using (var dialog = new ImportStockTransferFromTextFileDialog())
                    {
                        dialog.SelectedSourceType = _SelectedSourceType;
                        dialog.SelectedFileName = _SelectedFileName;
                        dialog.FindItemByItemCode = _FindItemByItemCode;
                        dialog.FindItemByItemName = _FindItemByItemName;
                        dialog.IncludeItemsWithZeroQuantity = _IncludeItemsWithZeroQty;
                        dialog.StockReturn = true;

                        dialog.ShowDialog(CClientGlobal.MainWindowInstance);

                        _ItemsList = dialog._ItemsList;
                    }
                }
                else if (string.Compare(_SelectedSourceType, "EXCEL_SHEET", true) == 0)
                {
                    using (var dialog = new ImportStockTransferFromExcelSheetDialog())
                    {
                        dialog.SelectedSourceType = _SelectedSourceType;
                        dialog.SelectedFileName = _SelectedFileName;
                        dialog.FindItemByItemCode = _FindItemByItemCode;
                        dialog.FindItemByItemName = _FindItemByItemName;
                        dialog.IncludeItemsWithZeroQuantity = _IncludeItemsWithZeroQty;
                        dialog.StockReturn = true;

                        dialog.ShowDialog(CClientGlobal.MainWindowInstance);

                        _ItemsList = dialog._ItemsList;
                    }
                }
            }

            #endregion

            //-----

            if (!IsDetailsTabVisited)
            {
                // Selects the details tab once and then returns to the summary tab, so that the
                // user ends up on the summary tab.
                ctrlTab.SelectedTab = tabDetails;
                IsDetailsTabVisited = true;
                ctrlTab.SelectedTab = tabSummary;
            }

            //-----

            #region QUANTITY SUMMARY

            Dictionary<string, VMItem> _Dict = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);

            // Merges repeated items by id, ignoring case, and adds their quantities into the first
            // object seen. For example, rows for one item with 2 and 3 become a single item with
            // Quantity 5.
            if (_ItemsList?.Count > 0)
            {
                foreach (VMItem item in _ItemsList)
                {
                    if (!_Dict.ContainsKey(item.ItemIdPK))
                    {
                        _Dict[item.ItemIdPK] = item;
                    }
                    else
                    {
                        _Dict[item.ItemIdPK].Quantity += item.Quantity;
                    }
                }
            }

            #endregion

            //-----

            #region RESET ALL

            m_ItemStockReturnDetailRowMap.Clear();
            // The same full reset as in the add handler: the import replaces the whole return
            // instead of adding to it.
            m_ItemStockReturnSummaryRowMap.Clear();
            GridItemStockReturnSummary.Rows.Clear();
            GridItemStockReturnDetails.Rows.Clear();
            m_ItemStockReturn.ItemStockReturnDetails.Clear();

            #endregion

            MatchStockReturnBatches(_Dict.Values.ToList());
        }

        #endregion
        
        #region GRID EVENTS

        /// <summary>
        /// Deletes one item. The click must come from an editable return, land in column 0 and hit
        /// a valid row. The summary row is removed, the rows after it are re-stored in the map,
        /// every detail row and detail record of that item is removed, and the detail map is
        /// rebuilt. Unlike the other edits, the change is saved to storage immediately.
        /// </summary>
        private void GridItemStockReturnSummary_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            if (m_IsReadOnly) // When the stock return is no longer editable, don't allow the grid to be manipulated.
            {
                return;
            }

            #region DELETE A RECORD FROM THE SUMMARY AND THE DETAILS GRID

            if (e.ColIndex != CELL_INDEX_DEL)
            {
                return;
            }

            int _RowIndex = e.RowIndex;
            // Guards against clicks on the header or outside the rows, where the row index falls
            // outside the range of actual rows.
            if (_RowIndex < 0 || _RowIndex >= GridItemStockReturnSummary.Rows.Count)
            {
                return;
            }

            VMItemStockReturnDetails _sIsd = GridItemStockReturnSummary.Rows[_RowIndex].Tag as VMItemStockReturnDetails;
            // The record's map entry is dropped before its row disappears, so the map never points
            // at a removed row.
            if (_sIsd != null && m_ItemStockReturnSummaryRowMap.ContainsKey(_sIsd))
            {
                m_ItemStockReturnSummaryRowMap.Remove(_sIsd);
            }

            GridItemStockReturnSummary.Rows.RemoveAt(_RowIndex); //Remove a grid item when the delete button clicked.

            VMItemStockReturnDetails _RecSummary = null;

            //Reorder the rows from the row-map.
            if (_RowIndex < GridItemStockReturnSummary.Rows.Count)
            {
                int _Rows = GridItemStockReturnSummary.Rows.Count;

                GridItemStockReturnSummary.BeginUpdate();

                for (; _RowIndex < _Rows; _RowIndex++)
                {
                    _RecSummary = GridItemStockReturnSummary.Rows[_RowIndex].Tag as VMItemStockReturnDetails;

                    if (_RecSummary != null)
                    {
                        m_ItemStockReturnSummaryRowMap[_RecSummary] = GridItemStockReturnSummary.Rows[_RowIndex];
                    }
                }

                GridItemStockReturnSummary.EndUpdate();
            }

            // BeginUpdate and EndUpdate bracket the bulk removal and the map rebuild, so the grid
            // redraws once instead of once per row.
            GridItemStockReturnDetails.BeginUpdate();

            for (int i = 0; i < GridItemStockReturnDetails.Rows.Count; i++)
            {
                _RecSummary = GridItemStockReturnDetails.Rows[i].Tag as VMItemStockReturnDetails;

                // Remove the item from the Grid if it exists.
                if (_RecSummary != null && string.Compare(_RecSummary.ItemIdFK, _sIsd.ItemIdFK, true) == 0)
                {
                    // The grid row and the matching record in the return's list are removed
                    // together. Stepping i back keeps the row that slid into this index from being
                    // skipped.
                    GridItemStockReturnDetails.Rows.RemoveAt(i);
                    m_ItemStockReturn.ItemStockReturnDetails.Remove(_RecSummary);
                    i--;
                }
            }

            // Rebuilt from scratch so that every remaining detail record points at its current
            // row.
            m_ItemStockReturnDetailRowMap.Clear();

            for (int i = 0; i < GridItemStockReturnDetails.Rows.Count; i++)
            {
                _RecSummary = GridItemStockReturnDetails.Rows[i].Tag as VMItemStockReturnDetails;
                if (_RecSummary != null)
                {
                    m_ItemStockReturnDetailRowMap[_RecSummary] = GridItemStockReturnDetails.Rows[i];
                }
            }

            GridItemStockReturnDetails.EndUpdate();

            #endregion

            // The result is not checked here; SaveStockTransferReturn shows its own error message
            // when the save fails.
            SaveStockTransferReturn();
        }

        /// <summary>
        /// Runs after a summary cell edit is committed. The new quantity is checked against the
        /// item's total batch stock. If it is too large, the old value is put back and an error is
        /// shown. Otherwise the record takes the new quantity and the item's detail lines are
        /// replaced by a fresh oldest-first split at the same grid position.
        /// </summary>
        private void GridItemStockReturnSummary_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            #region RE-UPDATE AVAILABLE QUANTITY SUMMARY

            int _RowIndex = e.RowIndex;
            int _ColIndex = e.ColIndex;

            // Ignores commits whose row or column index lies outside the grid.
            if (_RowIndex < 0 || _RowIndex >= GridItemStockReturnSummary.Rows.Count)
            {
                return;
            }

            if (_ColIndex < 0 || _ColIndex >= GridItemStockReturnSummary.Cols.Count)
            {
                return;
            }

            VMItem selectedItem = null;
            decimal _StockReturn = 0.00M;

            iGRow _sRow = GridItemStockReturnSummary.Rows[_RowIndex];
            iGCell _sCell = GridItemStockReturnSummary.Cells[_RowIndex, _ColIndex];
            iGColHdr _sColHeader = GridItemStockReturnSummary.Header.Cells[0, _ColIndex];

            VMItemStockReturnDetails _sIsd = _sRow.Tag as VMItemStockReturnDetails;

            if (_sIsd == null)
            {
                return;
            }

            selectedItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(_sIsd.ItemIdFK);

            if (selectedItem == null)
            {
                return;
            }

            // Only the StockReturned column carries a quantity; the other summary columns are read
            // only. The value is converted with 0.00 passed in as the fallback.
            if (string.Compare(_sColHeader.Col.Key, "StockReturned", true) == 0)
            {
                _StockReturn = CTypeHelper.ToDecimal(_sCell.Value, 0.00M).Value;
            }

            decimal _ItemStockSum = 0.00M;

            List<VMItemStock> _ItemsStockBatchesList = null;
            CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_sIsd.ItemIdFK, null, ref _ItemsStockBatchesList);

            if (_ItemsStockBatchesList?.Count > 0)
            {
                _ItemStockSum = _ItemsStockBatchesList.Sum(isb => isb.StockAvailable);
            }

            // For example, with batches holding 4 and 6, an edit to 12 is refused and the cell
            // shows the record's earlier quantity again.
            if (_StockReturn > _ItemStockSum)
            {
                _sCell.Value = _sIsd.StockReturned;
                Msg.Err(CLocale.GetTextByName("ERR_AVAILABLE_QTY_LT_TRANSFER_QTY", "Available quantity is less than transfer quantity."));
                return;
            }

            // The record changes only after the check passes, so a refused edit leaves the record
            // as it was.
            _sIsd.StockReturned = _StockReturn;

            #endregion

            //-----

            #region UPDATE DETAIL GRID RELATED TO GIVEN ITEM INFO

            int _DIndex = -1;
            VMItemStockReturnDetails _DRec = null;
            List<iGRow> _DRecRows = new List<iGRow>();

            // Remove details records and grid detail rows and update db.
            for (int rows = GridItemStockReturnDetails.Rows.Count, i = 0; i < rows; i++)
            {
                // Same removal pattern as in the scan handler: the item's detail rows and records
                // are removed, and the first row position is kept for the reinsertion.
                _DRec = GridItemStockReturnDetails.Rows[i].Tag as VMItemStockReturnDetails;

                if (string.Compare(selectedItem.ItemIdPK, _DRec.ItemIdFK, true) == 0)
                {
                    //Identify the first item index here.
                    if (_DIndex == -1)
                    {
                        _DIndex = i;
                    }

                    //Remove the details item.
                    m_ItemStockReturn.ItemStockReturnDetails.Remove(_DRec);

                    //Remove the grid row.
                    GridItemStockReturnDetails.Rows.RemoveAt(GridItemStockReturnDetails.Rows[i].Index);

                    i--;
                    rows--;
                }
            }

            List<VMItemStockReturnDetails> newDetailsItems = new List<VMItemStockReturnDetails>();
            // The edited quantity is split over the batches, oldest first; the returned remainder
            // is not needed, since the check above kept the quantity within the batch sum.
            CreateStockReturnDetails(selectedItem, _StockReturn, _ItemsStockBatchesList, newDetailsItems);

            //Update summary grid.
            AddUpdateStockReturnSummaryItem(_sIsd, _sRow);

            //Update detail grid and the stock transfer items.
            iGRow _SelectedRow = null;

            for (int i = 0; i < newDetailsItems.Count; i++)
            {
                // The fresh lines are inserted at the item's former position, keeping them in
                // batch order.
                _SelectedRow = GridItemStockReturnDetails.Rows.Insert(_DIndex);

                AddUpdateStockReturnDetailsItem(newDetailsItems[i], _SelectedRow);
                _DIndex++;
            }

            #endregion
        }

        #endregion

        #region MENU EVENTS

        /// <summary>
        /// The four print and export handlers use the dialog heading as the grid title before
        /// printing or exporting.
        /// </summary>
        private void GridItemStockReturnSummary_btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            GridItemStockReturnSummary.Title = lblHeading.Text;
            GridItemStockReturnSummary.PrintPreview();
        }

        private void GridItemStockReturnSummary_btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            GridItemStockReturnSummary.Title = lblHeading.Text;
            GridItemStockReturnSummary.ExportToExcel();
        }

        private void GridItemStockReturnDetails_btnOptions_PrintGrid_Click(object sender, EventArgs e)
        {
            GridItemStockReturnDetails.Title = lblHeading.Text;
            GridItemStockReturnDetails.PrintPreview();
        }

        private void GridItemStockReturnDetails_btnOptions_ExportToExcel_Click(object sender, EventArgs e)
        {
            GridItemStockReturnDetails.Title = lblHeading.Text;
            GridItemStockReturnDetails.ExportToExcel();
        }

        #endregion

        #region INTERNAL METHODS

        /// <summary>
        /// Writes a summary record into a grid row. With a row given, that row is used; otherwise
        /// the row mapped to this record is reused, and only when none is mapped is a new row
        /// appended. A null record is ignored. The record ends up in the row's Tag and in the map.
        /// </summary>
        private void AddUpdateStockReturnSummaryItem(VMItemStockReturnDetails _ItemStockTransferDetail, iGRow _GridRow = null)
        {
            if (_ItemStockTransferDetail == null)
            {
                return;
            }

            if (_GridRow == null)
            {
                if (m_ItemStockReturnSummaryRowMap.ContainsKey(_ItemStockTransferDetail))
                {
                    _GridRow = m_ItemStockReturnSummaryRowMap[_ItemStockTransferDetail];
                }
                else
                {
                    _GridRow = GridItemStockReturnSummary.AddRow();
                }
            }

            #region DELETE RECORD

            // Only editable returns get a delete cell. Its height of 26 fits the 24-pixel icon,
            // and the cell is made read only and unselectable so that a click acts as a button.
            if (!m_IsReadOnly)
            {
                _GridRow.Height = 26;

                iGCell _CellDel = _GridRow.Cells[CELL_INDEX_DEL];

                _CellDel.ImageIndex = 0;
                _CellDel.ReadOnly = iGBool.True;
                _CellDel.Selectable = iGBool.False;
                _CellDel.ImageAlign = iGContentAlignment.MiddleCenter;
            }

            #endregion

            //-----

            GridItemStockReturnSummary.SetCellValue(_GridRow, "ItemCode", _ItemStockTransferDetail.ItemCode);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "InternationalItemCode", _ItemStockTransferDetail.InternationalItemCode);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "InternalItemCode", _ItemStockTransferDetail.InternalItemCode);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "ItemName", _ItemStockTransferDetail.ItemName);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "ItemDescription", _ItemStockTransferDetail.ItemDescription);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "ItemColor", _ItemStockTransferDetail.ItemColor);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "ItemSize", _ItemStockTransferDetail.ItemSize);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "UnitOfMeasureName", _ItemStockTransferDetail.UnitOfMeasureName);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "StockAvailable", _ItemStockTransferDetail.StockAvailable);
            GridItemStockReturnSummary.SetCellValue(_GridRow, "StockReturned", _ItemStockTransferDetail.StockReturned);

            // The Tag is how the grid handlers get the record back from a row.
            _GridRow.Tag = _ItemStockTransferDetail;

            // Registering the record here lets later calls for the same record update this row in
            // place.
            m_ItemStockReturnSummaryRowMap[_ItemStockTransferDetail] = _GridRow;
        }

        /// <summary>
        /// The detail counterpart of AddUpdateStockReturnSummaryItem, with the same row choice
        /// (given, mapped, or newly appended) but without a delete cell.
        /// </summary>
        private void AddUpdateStockReturnDetailsItem(VMItemStockReturnDetails _ItemStockTransferDetail, iGRow _GridRow = null)
        {
            if (_ItemStockTransferDetail == null)
            {
                return;
            }

            if (_GridRow == null)
            {
                if (m_ItemStockReturnDetailRowMap.ContainsKey(_ItemStockTransferDetail))
                {
                    _GridRow = m_ItemStockReturnDetailRowMap[_ItemStockTransferDetail];
                }
                else
                {
                    _GridRow = GridItemStockReturnDetails.AddRow();
                }
            }

            GridItemStockReturnDetails.SetCellValue(_GridRow, "ItemCode", _ItemStockTransferDetail.ItemCode);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "InternationalItemCode", _ItemStockTransferDetail.InternationalItemCode);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "InternalItemCode", _ItemStockTransferDetail.InternalItemCode);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "ItemName", _ItemStockTransferDetail.ItemName);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "ItemDescription", _ItemStockTransferDetail.ItemDescription);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "ItemColor", _ItemStockTransferDetail.ItemColor);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "ItemSize", _ItemStockTransferDetail.ItemSize);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "UnitOfMeasureName", _ItemStockTransferDetail.UnitOfMeasureName);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "StockAvailable", _ItemStockTransferDetail.StockAvailable);
            GridItemStockReturnDetails.SetCellValue(_GridRow, "StockReturned", _ItemStockTransferDetail.StockReturned);

            // SaveStockTransferReturn reads these Tags in row order to rebuild the return's detail
            // list and number it.
            _GridRow.Tag = _ItemStockTransferDetail;

            m_ItemStockReturnDetailRowMap[_ItemStockTransferDetail] = _GridRow;
        }

        /// <summary>
        /// Appends lines for a list of items whose Quantity is the amount to return. Each item's
        /// quantity is split over its batches, oldest first. Any item not fully covered is listed
        /// in a modal log before the grids are filled. The lines are then added to the return, to
        /// the details grid, and to one merged summary row per item. A null or empty list returns
        /// without touching anything.
        /// </summary>
        private void MatchStockReturnBatches(List<VMItem> _ItemsList)
        {
            if (_ItemsList == null || _ItemsList.Count == 0)
            {
                return;
            }

            //Update the header information based on the main UI.
            m_ItemStockReturn.ReturnReferenceNumber = fldReferenceNumber._Value;

            //----------

            List<VMItemStock> _ItemsStockBatchesList = null;
            // Holds the item code, the item name and the item's requested Quantity for each item
            // that could not be fully covered by batch stock.
            List<Tuple<string, string, decimal>> _ShortItemsList = new List<Tuple<string, string, decimal>>();
            List<VMItemStockReturnDetails> _ItemDetails = new List<VMItemStockReturnDetails>();

            decimal _ReturnQty;

            foreach (VMItem _Item in _ItemsList)
            {
                _ReturnQty = _Item.Quantity;
                _ItemsStockBatchesList = null;

                CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_Item.ItemIdPK, null, ref _ItemsStockBatchesList);

                if (_ItemsStockBatchesList?.Count > 0)
                {
                    // The split returns what it could not place. For example, asking for 12
                    // against batches of 5 and 4 leaves 3. An item with no batches keeps its whole
                    // quantity as remainder.
                    _ReturnQty = CreateStockReturnDetails(_Item, _ReturnQty, _ItemsStockBatchesList, _ItemDetails);
                }

                //Identify short items.
                if (_ReturnQty > 0)
                {
                    // A short item is reported, but it still keeps the lines that its batches
                    // could cover.
                    _ShortItemsList.Add(new Tuple<string, string, decimal>(_Item.ItemCode, _Item.ItemName, _Item.Quantity));
                }
            }

            //Show short item information
            if (_ShortItemsList.Count > 0)
            {
                // Building report content
                StringBuilder logMessage = new StringBuilder();
                foreach (Tuple<string, string, decimal> shortBatchItem in _ShortItemsList)
                {
                    // One line per short item, with the quantity formatted using the quantity
                    // decimal setting.
                    logMessage.AppendFormat("Item : {0}, {1}, Short Quantity : {2}",
                        shortBatchItem.Item1 ?? "",
                        shortBatchItem.Item2 ?? "",
                        CFormatHelper.FormatNumber(shortBatchItem.Item3, CLocale.DigitsAfterDecimalInQuantity));
                    logMessage.AppendLine();
                }

                // Show the log report
                using (ViewLogDialog viewLog = new ViewLogDialog())
                {
                    viewLog.LogText = logMessage.ToString();
                    // Shown modally, so the grids are filled only after the log is closed.
                    viewLog.ShowDialog();
                }

                logMessage.Clear();
                logMessage.Length = 0;
                logMessage = null;
            }

            //Print the stock transfer items into UI.

            Dictionary<string, VMItemStockReturnDetails> _Dict = new Dictionary<string, VMItemStockReturnDetails>(StringComparer.OrdinalIgnoreCase);

            // Each new line goes into the return, then into the details grid. Lines for the same
            // item are merged exactly as in Load.
            foreach (VMItemStockReturnDetails _ItemDetail in _ItemDetails)
            {
                m_ItemStockReturn.ItemStockReturnDetails.Add(_ItemDetail);

                AddUpdateStockReturnDetailsItem(_ItemDetail);

                if (!_Dict.ContainsKey(_ItemDetail.ItemIdFK))
                {
                    // The first line of an item is copied, so totals added later change only the
                    // summary copy and not the detail line.
                    _Dict[_ItemDetail.ItemIdFK] = new VMItemStockReturnDetails().InjectFrom<VMItemStockReturnDetails>(_ItemDetail) as VMItemStockReturnDetails;
                }
                else
                {
                    _Dict[_ItemDetail.ItemIdFK].StockAvailable += _ItemDetail.StockAvailable;
                    _Dict[_ItemDetail.ItemIdFK].StockReturned += _ItemDetail.StockReturned;
                }

                // The first call for an item appends a summary row. Later calls pass the same
                // copy, so the row map makes them rewrite that row with the growing totals.
                AddUpdateStockReturnSummaryItem(_Dict[_ItemDetail.ItemIdFK]);
            }
        }

        /// <summary>
        /// Splits a quantity over the given batches in ascending CreatedDate order and appends one
        /// new line per batch used to the supplied list. Each line gets a new GUID and the batch's
        /// cost fields as its price fields. The method returns what is left unallocated. For
        /// example, 7 against batches of 3 then 5 gives lines of 3 and 4 and returns 0; 10 against
        /// the same batches gives lines of 3 and 5 and returns 2. An empty batch list returns the
        /// quantity unchanged.
        /// </summary>
        private decimal CreateStockReturnDetails(VMItem _Item, decimal _StockReturned, List<VMItemStock> _ItemsStockBatchesList, List<VMItemStockReturnDetails> _ItemStockReturnDetails)
        {
            VMItemStockReturnDetails _ItemStockReturnDetails_Temp = null;
            VMItemStock _ItemsBatch = null;

            // The batches are sorted here, so callers may pass them in any order.
            foreach (VMItemStock _ItemsBatchTemp in _ItemsStockBatchesList.OrderBy(b => b.CreatedDate).ToArray())
            {
                _ItemsBatch = _ItemsBatchTemp;
                _ItemStockReturnDetails_Temp = null;

                // This batch covers what is left, so the remainder goes on this line, nothing is
                // left over and the later batches get no line.
                if (_StockReturned <= _ItemsBatch.StockAvailable)
                {
                    // StockReturned takes the remaining quantity, while StockAvailable keeps the
                    // batch's full stock for display.
                    _ItemStockReturnDetails_Temp = new VMItemStockReturnDetails()
                    {
                        Action = enAction.ADD,
                        ItemStockReturnDetailIdPK = Guid.NewGuid().ToString(),
                        ItemStockReturnIdFK = m_ItemStockReturn.ItemStockReturnIdPK,
                        ItemIdFK = _Item.ItemIdPK,
                        ItemCode = _Item.ItemCode,
                        ItemName = _Item.ItemName,
                        ItemStockIdFK = _ItemsBatch.ItemStockIdPK,
                        PricePerUnit = _ItemsBatch.CostPerUnit,
                        PriceDiscountAmount = _ItemsBatch.CostDiscountPerUnit,
                        PriceTaxableAmount = _ItemsBatch.CostTaxablePerUnit,
                        PriceTaxAmount = _ItemsBatch.CostTaxPerUnit,
                        PriceNetPerUnit = _ItemsBatch.CostNetPerUnit,
                        StockAvailable = _ItemsBatch.StockAvailable,
                        StockReturned = _StockReturned //New
                    };

                    _ItemStockReturnDetails.Add(_ItemStockReturnDetails_Temp);

                    // Reset so that the caller sees nothing left to allocate.
                    _StockReturned = 0;
                    break;
                }
                else if (_StockReturned > 0) // _ItemsBatch.StockAvailable < _StockReturned
                {
                    // This batch holds less than is still needed, so all of its stock is taken and
                    // the loop moves on to the next-oldest batch.
                    _ItemStockReturnDetails_Temp = new VMItemStockReturnDetails()
                    {
                        Action = enAction.ADD,
                        ItemStockReturnDetailIdPK = Guid.NewGuid().ToString(),
                        ItemStockReturnIdFK = m_ItemStockReturn.ItemStockReturnIdPK,
                        ItemIdFK = _Item.ItemIdPK,
                        ItemCode = _Item.ItemCode,
                        ItemName = _Item.ItemName,
                        ItemStockIdFK = _ItemsBatch.ItemStockIdPK,
                        PricePerUnit = _ItemsBatch.CostPerUnit,
                        PriceDiscountAmount = _ItemsBatch.CostDiscountPerUnit,
                        PriceTaxableAmount = _ItemsBatch.CostTaxablePerUnit,
                        PriceTaxAmount = _ItemsBatch.CostTaxPerUnit,
                        PriceNetPerUnit = _ItemsBatch.CostNetPerUnit,
                        StockAvailable = _ItemsBatch.StockAvailable,
                        StockReturned = _ItemsBatch.StockAvailable //New
                    };

                    _ItemStockReturnDetails.Add(_ItemStockReturnDetails_Temp);

                    // For example, 7 still needed against a batch of 3 leaves 4 for the next
                    // batch.
                    _StockReturned -= _ItemsBatch.StockAvailable;
                }
            }

            return _StockReturned;
        }

        /// <summary>
        /// Refreshes the header data, rebuilds the detail list from the details grid, and saves the
        /// return. The offices use the same fallbacks as Load, and the reference number is read
        /// from the form. On failure a localized error is shown, and the result code is returned
        /// either way. With no return loaded, it returns Fail_Unknown and shows no message.
        /// </summary>
        private enReturnCode SaveStockTransferReturn()
        {
            enReturnCode _Result = enReturnCode.OK;

            if (m_ItemStockReturn == null)
            {
                return _Result = enReturnCode.Fail_Unknown;
            }

            #region UPDATE STOCK TRANSFER DATA

            //Update offices
            if (m_ReturnFromOffice != null)
            {
                ItemStockReturn.ReturnFromOfficeIdFK = m_ReturnFromOffice.OfficeIdPK;
                ItemStockReturn.ReturnFromOfficeCode = m_ReturnFromOffice.OfficeCode;
                ItemStockReturn.ReturnFromOfficeName = m_ReturnFromOffice.OfficeName;
            }
            else
            {
                ItemStockReturn.ReturnFromOfficeIdFK = CAppConfig.OfficeId;
                ItemStockReturn.ReturnFromOfficeCode = CAppConfig.OfficeCode;
                ItemStockReturn.ReturnFromOfficeName = CAppConfig.OfficeName;
            }

            if (m_ReturnToOffice != null)
            {
                ItemStockReturn.ReturnToOfficeIdFK = m_ReturnToOffice.OfficeIdPK;
                ItemStockReturn.ReturnToOfficeCode = m_ReturnToOffice.OfficeCode;
                ItemStockReturn.ReturnToOfficeName = m_ReturnToOffice.OfficeName;
            }
            else
            {
                ItemStockReturn.ReturnToOfficeIdFK = -1;
                ItemStockReturn.ReturnToOfficeCode = "0001";
                ItemStockReturn.ReturnToOfficeName = CLocale.GetTextByName("HEAD_OFFICE", "Head Office");
            }

            m_ItemStockReturn.ReturnReferenceNumber = fldReferenceNumber._Value;

            // The details grid is the source of truth. Records removed from it are dropped, and
            // lines that were only inserted into the grid are picked up.
            m_ItemStockReturn.ItemStockReturnDetails.Clear();

            //Re-arrange the SERIAL Numbers of the items there.
            int _Index = 1;
            VMItemStockReturnDetails _Rec = null;

            for (int rows = GridItemStockReturnDetails.Rows.Count, i = 0; i < rows; i++)
            {
                _Rec = GridItemStockReturnDetails.Rows[i].Tag as VMItemStockReturnDetails;

                if (_Rec != null)
                {
                    // Serial numbers follow the grid row order from 1; for example, three detail
                    // rows are numbered 1, 2 and 3.
                    _Rec.SerialNumber = _Index;
                    m_ItemStockReturn.ItemStockReturnDetails.Add(_Rec);

                    _Index++;
                }
            }

            #endregion

            //-----

            #region SAVE STOCK TRANSFER

            _Result = CClientContext.Current.LinkedPOS.SaveUpdateStockReturn(m_ItemStockReturn);

            if (_Result != enReturnCode.OK)
            {
                // Looks up the message for this result in the current language. When it is the
                // generic unknown-error text, the result name alone is used as the localization
                // key; otherwise the mapped text serves as the fallback for that key.
                string _ErrorStr = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _Result];

                if (string.Compare(_ErrorStr, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(_Result.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(_Result.ToString(), _ErrorStr));
                }
            }

            #endregion

            return _Result;
        }

        #endregion
       
        #region WORKFLOW BUTTONS

        /// <summary>
        /// Saves the grid contents first and stops if that fails. It then stamps the user and time
        /// as modifier and verifier, and as creator only for a new return, and sets status 2. The
        /// status save follows, and on success OnVerifyDialog is raised and the dialog closes.
        /// </summary>
        private void btnVerifyStockReturn_Click(object sender, EventArgs e)
        {
            if (m_ItemStockReturn == null)
            {
                return;
            }

            //-----

            enReturnCode _Result = SaveStockTransferReturn();

            if (_Result != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(_Result.ToString()));
                return;
            }

            //-----

            DateTime _CurrentDateTime = CUtility.GetCurrentDateTime();           

            // Only a return that was created in this dialog is still ADD; a reloaded return was
            // set to UPDATE in Load.
            if (m_ItemStockReturn.Action == enAction.ADD)
            {
                m_ItemStockReturn.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_ItemStockReturn.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                m_ItemStockReturn.CreatedDate = _CurrentDateTime;
            }

            m_ItemStockReturn.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_ItemStockReturn.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            m_ItemStockReturn.ModifiedDate = _CurrentDateTime;

            // Status 2 is the state in which a reopened return enables Approve instead of Verify.
            m_ItemStockReturn.ItemStockReturnStatusIdFK = 2;
            m_ItemStockReturn.VerifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_ItemStockReturn.VerifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            m_ItemStockReturn.VerifiedDate = _CurrentDateTime;

            //-----

            _Result = CClientContext.Current.LinkedPOS.SaveUpdateStockReturnStatus(m_ItemStockReturn);

            if (_Result == enReturnCode.OK)
            {
                if (OnVerifyDialog != null)
                {
                    OnVerifyDialog.Invoke();
                }

                Close();
            }
            else
            {
                string _ErrorStr = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _Result];

                if (string.Compare(_ErrorStr, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(_Result.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(_Result.ToString(), _ErrorStr));
                }
            }
        }

        /// <summary>
        /// Sets status 3 and stamps the user and time as modifier and approver, then saves only the
        /// status; the grid contents are not saved first. A return with status 3 reopens read only,
        /// with Save, Verify and Approve disabled.
        /// </summary>
        private void btnApproveStockReturn_Click(object sender, EventArgs e)
        {
            if (m_ItemStockReturn == null)
            {
                return;
            }

            //-----

            enReturnCode _Result = enReturnCode.OK;
            DateTime _CurrentDateTime = CUtility.GetCurrentDateTime();

            m_ItemStockReturn.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_ItemStockReturn.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            m_ItemStockReturn.ModifiedDate = _CurrentDateTime;

            m_ItemStockReturn.ItemStockReturnStatusIdFK = 3;
            m_ItemStockReturn.ApprovedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_ItemStockReturn.ApprovedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            m_ItemStockReturn.ApprovedDate = _CurrentDateTime;

            //-----

            _Result = CClientContext.Current.LinkedPOS.SaveUpdateStockReturnStatus(m_ItemStockReturn);

            if (_Result == enReturnCode.OK)
            {
                if (OnApproveDialog != null)
                {
                    OnApproveDialog.Invoke();
                }

                Close();
            }
            else
            {
                string _ErrorStr = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _Result];

                if (string.Compare(_ErrorStr, "Unknown error occurred.", true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName(_Result.ToString()));
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName(_Result.ToString(), _ErrorStr));
                }
            }
        }

        #endregion

        #region OTHER BUTTONS

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing requires a reference number. The error names the field by its label and
            // puts focus on it.
            if (string.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                fldReferenceNumber.Focus();

                return;
            }

            if (m_IsDirty)
            {
                SaveStockTransferReturn();
            }

            // Prints the return exactly as held in memory.
            CReportManagerEx.PrintStockReturnReport(m_ItemStockReturn, this);
        }

        /// <summary>
        /// Closes and raises OnOKDialog only when the save succeeds. On failure the dialog stays
        /// open, with the error already shown by SaveStockTransferReturn.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            enReturnCode _Result = SaveStockTransferReturn();

            if (_Result == enReturnCode.OK)
            {
                if (OnOKDialog != null)
                {
                    OnOKDialog.Invoke();
                }

                Close();
            }
        }

        /// <summary>
        /// Raises OnCancelDialog and closes without saving. Deletions made in the summary grid were
        /// already saved when they happened.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (OnCancelDialog != null)
            {
                OnCancelDialog.Invoke();
            }

            Close();
        }

        #endregion
    }
}

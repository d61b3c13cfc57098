/*
 * Lets the user map columns of an Excel workbook's first worksheet onto item code, item name and
 * quantity, then matches each sheet row against the sellable-item cache and collects matched
 * copies with their quantities. On load, the first sheet row supplies the column captions. These
 * fill a three-row mapping grid and a drop-down that floats over the grid's second column when a
 * cell there is clicked. Each mapping cell's Tag holds the chosen 1-based column number, with 0
 * meaning unmapped. The import button turns those Tags into zero-based indexes and reads every row
 * on a background task, looking items up by code first and then by name according to the caller's
 * flags. Matched rows go to _ItemsList and unmatched ones to ItemsNotFound, which is listed in a
 * log window before the dialog closes with OK.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace ElteRio.LinkedPOS
{
    public class ImportStockTransferFromExcelSheetDialog : ThemedForm
    {

        #region Variable Declaration
        /// <summary>
        /// Keys into the column map built on import. Their values also equal the mapping grid's row
        /// indexes, which the code addresses as literal 0, 1 and 2.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_QTY = 2;
        private string m_SelectedSourceType = "";
        private string m_SelectedFileName = "";
        private bool m_FindItemByItemCode;
        private bool m_FindItemByItemName;
        private bool m_IncludeItemsWithZeroQuantity;
        /// <summary>
        /// Receives a copy of each matched cache item carrying the sheet quantity. The background
        /// import task adds to it, and the _ItemsList property lets the caller read or replace it.
        /// </summary>
        private List<VMItem> m_ItemsList = new List<VMItem>();
        /// <summary>
        /// Sheet rows that passed validation but matched no cached item, including rows with
        /// neither code nor name. It is filled during import and reported before the dialog closes.
        /// </summary>
        private List<CImportStockTransferViewModel> m_ItemsNotFound = new List<CImportStockTransferViewModel>();
        private bool m_StockReturn = false;
        /// <summary>
        /// Text of every cell in the sheet's first row, used as the mapping captions. It stays null
        /// if the workbook can't be read or has no worksheet.
        /// </summary>
        private string[] m_Line1Tokens = null;
        /// <summary>
        /// Drop-down shared by all three mapping rows. Its Tag points at the grid cell being
        /// edited, and item index n stands for sheet column n, with index 0 blank.
        /// </summary>
        private ComboBox m_ExternalColumns;
        #endregion

        #region Properties

        public string SelectedSourceType
        {
            get
            {
                return this.m_SelectedSourceType;
            }
            set
            {
                this.m_SelectedSourceType = value;
            }
        }

        /// <summary>
        /// Path of the workbook, read by the Load handler and again by the import, so it must be
        /// set before the form is shown.
        /// </summary>
        public string SelectedFileName
        {
            get
            {
                return this.m_SelectedFileName;
            }
            set
            {
                this.m_SelectedFileName = value;
            }
        }

        /// <summary>
        /// When true, rows are looked up in the cache's by-code dictionary first, and a code match
        /// wins over a name match.
        /// </summary>
        public bool FindItemByItemCode
        {
            get
            {
                return this.m_FindItemByItemCode;
            }
            set
            {
                this.m_FindItemByItemCode = value;
            }
        }

        /// <summary>
        /// When true, the name lookup runs only if the code lookup was off or found nothing. With
        /// both flags false, every valid row lands in ItemsNotFound.
        /// </summary>
        public bool FindItemByItemName
        {
            get
            {
                return this.m_FindItemByItemName;
            }
            set
            {
                this.m_FindItemByItemName = value;
            }
        }

        /// <summary>
        /// Lets matched rows whose quantity is not above zero into the result. Since the test is
        /// quantity &gt; 0 or this flag, a true value also admits negative quantities such as -2.
        /// </summary>
        public bool IncludeItemsWithZeroQuantity
        {
            get
            {
                return this.m_IncludeItemsWithZeroQuantity;
            }
            set
            {
                this.m_IncludeItemsWithZeroQuantity = value;
            }
        }

        public List<VMItem> _ItemsList
        {
            get
            {
                return this.m_ItemsList;
            }
            set
            {
                this.m_ItemsList = value;
            }
        }

        /// <summary>
        /// Returns the list itself, so the caller sees the entries the import added.
        /// </summary>
        public List<CImportStockTransferViewModel> ItemsNotFound
        {
            get
            {
                return this.m_ItemsNotFound;
            }
        }

        /// <summary>
        /// Read during Load to switch the window title, heading and quantity caption to
        /// stock-return text. The import itself does not read it.
        /// </summary>
        public bool StockReturn
        {
            get
            {
                return this.m_StockReturn;
            }
            set
            {
                this.m_StockReturn = value;
            }
        }

        #endregion

        #region Constructors / Destructors

        public ImportStockTransferFromExcelSheetDialog()
        {
            ElteRio.Common.CLocale.SetLayout(this);

            InitializeComponent();

            // The drop-down stays hidden until a mapping cell is clicked. As a child of the grid,
            // its Location uses the same coordinates that GetCellDisplayRectangle returns.
            m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += new EventHandler(ExternalColumns_SelectedIndexChanged);
        }

        #endregion

        #region Public Event Handlers

        /// <summary>
        /// Reads the first worksheet's header row and builds the three fixed mapping rows. When
        /// captions were read, it pre-maps code, name and quantity to sheet columns 1, 2 and 3.
        /// </summary>
        private void ImportStockTransferFromExcelSheetDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode == true) return;

            if (StockReturn)
            {
                this.Text = ElteRio.Common.CLocale.GetTextByName("STOCK_RETURN", "Stock Return");
                lblHeading.Text = ElteRio.Common.CLocale.GetTextByName("STOCK_RETURN", "Stock Return");
            }

            // Any exception while opening or reading the workbook shows an error and disables
            // Import. m_Line1Tokens then stays null, so the check below also fires.
            try
            {
                using (var pkg = new ExcelPackage(new FileInfo(SelectedFileName)))
                {
                    if (pkg.Workbook != null && pkg.Workbook.Worksheets != null)
                    {
                        // Only the workbook's first worksheet is read, both here and in the
                        // import.
                        var ws = pkg.Workbook.Worksheets.FirstOrDefault();
                        if (ws != null)
                        {
                            var colCount = ws.Dimension.End.Column;
                            var lstCols = new List<string>();
                            for (int i = 1; i <= colCount; ++i)
                            {
                                // Dimension.End.Column is the rightmost used column, so each
                                // column up to it gives one token, with String.Empty passed as the
                                // fallback for empty cells.
                                lstCols.Add(CTypeHelper.ToStr(ws.Cells[1, i].Value, String.Empty)); // line-1
                            }
                            m_Line1Tokens = lstCols.ToArray();
                        }
                    }
                }
            }
            catch
            {
                Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            // Covers the cases where reading failed or no worksheet was found. The grid rows are
            // still built so the dialog can show, but Import stays disabled.
            if (m_Line1Tokens == null || m_Line1Tokens.Length == 0)
            {
                Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            DataGridViewRow oDataGridViewRow = null;
            DataGridViewTextBoxCell oDataGridViewCell = null;
            DataGridViewTextBoxCell oSecondDataGridViewCell = null;

            // Row of Item Code
            oDataGridViewRow = new DataGridViewRow();
            // Each mapping row has a grey caption cell and an empty second cell. The second cell
            // later holds the chosen sheet column's caption in Value and its number in Tag.
            oDataGridViewCell = new DataGridViewTextBoxCell();
            oDataGridViewCell.Value = ElteRio.Common.CLocale.GetTextByName("ITEM_CODE", "Item Code");
            oDataGridViewCell.Style.BackColor = System.Drawing.SystemColors.Control;
            oDataGridViewRow.Cells.Add(oDataGridViewCell);
            oSecondDataGridViewCell = new DataGridViewTextBoxCell();
            oDataGridViewRow.Cells.Add(oSecondDataGridViewCell);
            this.dgvColumnMapping.Rows.Add(oDataGridViewRow);

            // Row of Item Name
            oDataGridViewRow = new DataGridViewRow();
            oDataGridViewCell = new DataGridViewTextBoxCell();
            oDataGridViewCell.Value = ElteRio.Common.CLocale.GetTextByName("ITEM_NAME", "Item Name");
            oDataGridViewCell.Style.BackColor = System.Drawing.SystemColors.Control;
            oDataGridViewRow.Cells.Add(oDataGridViewCell);
            oSecondDataGridViewCell = new DataGridViewTextBoxCell();
            oDataGridViewRow.Cells.Add(oSecondDataGridViewCell);
            this.dgvColumnMapping.Rows.Add(oDataGridViewRow);

            // Row of Quantity
            oDataGridViewRow = new DataGridViewRow();
            oDataGridViewCell = new DataGridViewTextBoxCell();
            // Only the caption differs between transfer and return; the row still feeds the
            // quantity entry of the column map.
            if (StockReturn)
                oDataGridViewCell.Value = ElteRio.Common.CLocale.GetTextByName("RETURN_QUANTITY", "Return Quantity");
            else
                oDataGridViewCell.Value = ElteRio.Common.CLocale.GetTextByName("TRANSFER_QUANTITY", "Transfer Quantity");
            oDataGridViewCell.Style.BackColor = System.Drawing.SystemColors.Control;
            oDataGridViewRow.Cells.Add(oDataGridViewCell);
            oSecondDataGridViewCell = new DataGridViewTextBoxCell();
            oDataGridViewRow.Cells.Add(oSecondDataGridViewCell);
            this.dgvColumnMapping.Rows.Add(oDataGridViewRow);

            if (m_Line1Tokens != null && m_Line1Tokens.Length > 0)
            {
                this.PreparingColoumnsMapping(this.m_Line1Tokens);
            }
        }

        /// <summary>
        /// Pre-maps row r to sheet column r+1 when that column exists, otherwise to blank with Tag
        /// 0. It then refills the drop-down so that each item index equals its column number.
        /// Example: tokens [SKU, Name] give Tags 1, 2 and 0, so quantity starts unmapped.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
                return;

            this.dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            this.dgvColumnMapping.Rows[0].Cells[1].Tag = tokens != null && tokens.Length > 0 ? 1 : 0;
            this.dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            this.dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;
            this.dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            this.dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;

            m_ExternalColumns.Items.Clear();
            // Index 0 is the blank "no column" choice, which keeps item index i+1 aligned with
            // sheet column i+1 and with the Tag values set above.
            m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = "", Value = 0 });
            for (int i = 0; i < tokens.Length; ++i)
            {
                var colIndex = i + 1;
                m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[i], Value = colIndex });
            }
        }

        /// <summary>
        /// Opens the shared drop-down over a clicked cell of the second column and preselects the
        /// item whose index matches the cell's Tag.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                //first get the rectangle of the current cell
                Rectangle r = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                //resize the combobox to cell size
                m_ExternalColumns.Size = new Size(r.Width, r.Height);
                //set the location of the combobox
                m_ExternalColumns.Location = new Point(r.X, r.Y);
                m_ExternalColumns.Visible = true;
                // Set before SelectedIndex, so a selection change raised by the assignment below
                // writes back into the clicked cell and not the one edited before.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];
                // A cell without a Tag gives -1, which leaves the current selection as it is.
                var colIndex = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (colIndex >=0)
                    this.m_ExternalColumns.SelectedIndex = colIndex;
                // Setting SelectedIndex can raise SelectedIndexChanged, whose handler hides the
                // drop-down, so it is made visible again here.
                this.m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Copies the chosen caption into the cell held in the drop-down's Tag and stores the item
        /// index as that cell's Tag. The index is the 1-based sheet column, or 0 for blank. The
        /// drop-down is then hidden.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_ExternalColumns.SelectedIndex >= 0 && this.m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)this.m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)this.m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)this.m_ExternalColumns.Tag).Tag = this.m_ExternalColumns.SelectedIndex;
                this.m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Checks the mapping, runs the row import on a background task behind the wait dialog,
        /// lists unmatched rows and closes with OK.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            var colMap = new Dictionary<int, int>();
            // Tags hold 1-based column numbers, so subtracting one gives a zero-based index into
            // each row's cell list. Blank (Tag 0) becomes -1, and a missing Tag becomes -2.
            // Example: quantity mapped to column C has Tag 3 and index 2.
            colMap[ROW_INDEX_ITEM_CODE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1; // -1 => colmnumn 0
            colMap[ROW_INDEX_ITEM_NAME] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1; // -1 => ColumnNumber
            colMap[ROW_INDEX_ITEM_QTY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1; // -1 => ColumnNumber

            // Only the name must be mapped. Code and quantity may carry a negative index, and how
            // that is treated is left to ToStockTransferImportViewModel.
            if (colMap[ROW_INDEX_ITEM_NAME] < 0)
            {
                Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }

            // Read on the UI thread so that the background task uses this local copy instead of
            // touching the check box.
            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // One log file per calendar day under Logs in the application directory; each import
            // appends its banner to the same file.
            string logFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

            System.IO.File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);
            System.IO.File.AppendAllText(logFilePath, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            System.IO.File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);

            // Declared outside the task and captured by its lambda; only the task assigns them.
            CImportStockTransferViewModel vmStockTransferItemImport = null;
            VMItem _Item = null;
            VMItem _CopyOfItem = null;
            string lookupKeyItemCodeOrName = string.Empty;

            // The work runs off the UI thread. Error display and hiding the wait dialog go through
            // CUtility.InvokeUIMethod, while m_ItemsList and m_ItemsNotFound are filled directly
            // from this thread.
            Task.Run(() =>
            {
                try
                {
                    CLoggingHelper.INSTANCE.Write("Starting to import file [" + this.SelectedFileName + "]. FindItemByItemCode=" + FindItemByItemCode + ", FindItemByItemName=" + FindItemByItemName + ", IncludeItemsWithZeroQuantity=" + this.IncludeItemsWithZeroQuantity);
                    using (var pkg = new ExcelPackage(new FileInfo(SelectedFileName)))
                    {
                        if (pkg.Workbook != null && pkg.Workbook.Worksheets != null)
                        {
                            var ws = pkg.Workbook.Worksheets.FirstOrDefault();
                            if (ws != null)
                            {
                                var colCount = ws.Dimension.End.Column;
                                var rowCount = ws.Dimension.End.Row;
                                var lstCols = new List<string>();
                                // EPPlus rows and columns are 1-based, so rowIndex 1 is the
                                // sheet's first row.
                                for (int rowIndex = 1; rowIndex <= rowCount; ++rowIndex)
                                {
                                    if (rowIndex == 1)
                                    {
                                        // Runs once, on the first row, whether or not that row is
                                        // then skipped as a header.
                                        CImportHelper.CopyFileToImports(SelectedFileName);
                                        if (skipFirstRow)
                                        {
                                            continue;
                                        }
                                    }

                                    lstCols = new List<string>();
                                    for (int j = 1; j <= colCount; ++j)
                                    {
                                        lstCols.Add(CTypeHelper.ToStr(ws.Cells[rowIndex, j].Value, String.Empty));
                                    }
                                    CImportHelper.LogImportLine(lstCols);
                                    // colMap decides which entries of lstCols become code, name
                                    // and quantity.
                                    vmStockTransferItemImport = new CImportStockTransferViewModel().ToStockTransferImportViewModel(lstCols, colMap);

                                    // Rows the view model rejects are logged with their cell text,
                                    // or with the row number when no cells were read. They are
                                    // skipped without reaching ItemsNotFound.
                                    if (!vmStockTransferItemImport.IsValid)
                                    {
                                        if(lstCols?.Count > 0)
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Debug, string.Format("Failed to import row : {0}. Failed Reason : {1}", string.Join(",", lstCols.ToArray()), vmStockTransferItemImport.FailReason));
                                        else
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Debug, string.Format("Failed to import row# : {0}. Failed Reason : {1}", rowIndex, vmStockTransferItemImport.FailReason));
                                        continue;
                                    }

                                    WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmStockTransferItemImport.ItemName));

                                    _Item = null;
                                    // A row with neither a code nor a name skips both lookups, so
                                    // the row is added to the not-found list.
                                    lookupKeyItemCodeOrName = (vmStockTransferItemImport.ItemCode ?? "").Trim();
                                    string lookupKeyItemName = (vmStockTransferItemImport.ItemName ?? "").Trim();
                                    // A lookup runs if either key is non-blank. The code
                                    // dictionary is tried only when FindItemByItemCode is set, and
                                    // the name dictionary only when the code path did not match.
                                    // Example: with both flags on, code "A1" absent and name "Tea"
                                    // present resolves by name.
                                    if (!String.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) || !String.IsNullOrWhiteSpace(lookupKeyItemName))
                                    {
                                        if (FindItemByItemCode && CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                            CLoggingHelper.INSTANCE.Write("Found ItemId=" + _Item.ItemIdPK + ", ItemCode=" + _Item.ItemCode + ", ItemName=" + _Item.ItemName + " against ItemCode=" + lookupKeyItemCodeOrName);
                                        }
                                        else if (FindItemByItemName && CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemName))
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemName];
                                            CLoggingHelper.INSTANCE.Write("Found ItemId=" + _Item.ItemIdPK + ", ItemCode=" + _Item.ItemCode + ", ItemName=" + _Item.ItemName + " against ItemName=" + lookupKeyItemName);
                                        }
                                    }

                                    if (_Item != null)
                                    {
                                        // Quantity is set on the InjectFrom result, built from a
                                        // new VMItem and the cache entry, rather than on the cache
                                        // entry itself.
                                        _CopyOfItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), _Item);
                                        _CopyOfItem.Quantity = CTypeHelper.ToDecimal(vmStockTransferItemImport.Quantity, 0M).Value;
                                        // Admits quantities above zero, or any quantity when
                                        // IncludeItemsWithZeroQuantity is set. Otherwise the
                                        // matched item is dropped without going to ItemsNotFound.
                                        if (_CopyOfItem.Quantity > 0M || this.IncludeItemsWithZeroQuantity)
                                        {
                                            m_ItemsList.Add(_CopyOfItem);
                                        }
                                    }
                                    else
                                    {
                                        // The log line names whichever of code and name is
                                        // non-blank. A row with neither still enters the list but
                                        // writes no line.
                                        m_ItemsNotFound.Add(vmStockTransferItemImport);
                                        if(!String.IsNullOrWhiteSpace(vmStockTransferItemImport.ItemCode) && !String.IsNullOrWhiteSpace(vmStockTransferItemImport.ItemName))
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Debug, string.Format("Item not found : {0}, {1}", vmStockTransferItemImport.ItemCode, vmStockTransferItemImport.ItemName));
                                        else if (!String.IsNullOrWhiteSpace(vmStockTransferItemImport.ItemCode))
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Debug, string.Format("Item not found : {0}", vmStockTransferItemImport.ItemCode));
                                        else if (!String.IsNullOrWhiteSpace(vmStockTransferItemImport.ItemName))
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Debug, string.Format("Item not found : {0}", vmStockTransferItemImport.ItemName));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the whole import, and rows already processed stay in both
                    // lists.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () => {
                        Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    CLoggingHelper.INSTANCE.Write("Completed importing file [" + this.SelectedFileName + "].");
                    // HideWaitDialog is requested on the UI thread on success and on failure
                    // alike.
                    CUtility.InvokeUIMethod(this, () => { WaitDialog.HideWaitDialog(); });
                }
            });

            // The not-found report below reads lists the task fills, so it reflects only the rows
            // processed by the time ShowWaitDialog returns.
            WaitDialog.ShowWaitDialog(ElteRio.Common.CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), ElteRio.Common.CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            // Lists each unmatched row as "Item not found : code, name", with empty text for a
            // missing value, in a modal log window.
            if (m_ItemsNotFound.Count > 0)
            {
                var sb = new StringBuilder();
                for (int i = 0; i < m_ItemsNotFound.Count; i++)
                {
                    sb.AppendFormat("Item not found : {0}, {1}", m_ItemsNotFound[i].ItemCode ?? "", m_ItemsNotFound[i].ItemName ?? "");
                    sb.AppendLine();
                }
                using (var logFrm = new ViewLogDialog { LogText = sb.ToString() })
                    logFrm.ShowDialog();

                sb.Clear();
                sb.Length = 0;
                sb = null;
            }
            // Set unconditionally, so the dialog closes with OK even after a failed import;
            // callers judge the outcome from _ItemsList and ItemsNotFound.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog with Cancel without touching any import state.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Private and Protected Methods

        /// <summary>
        /// Releases the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Forms Designer Generated Code

        private IContainer components;
        private Windows.Heading1 lblHeading;
        private Windows.ButtonEx btnCancel;
        private Windows.ButtonEx btnImport;
        private Windows.PanelEx pnlClientArea;
        private Windows.CheckBoxEx cbFirstRowContainsColumnHeaders;
        private Windows.PanelEx pnlGridWrapper;
        private System.Windows.Forms.DataGridView dgvColumnMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternlaColumns;
        private Windows.TableLayoutPanelEx tblMain;
        private Windows.TableLayoutPanelEx tableLayoutPanel1;

        /// <summary>
        /// Lays out a 30-pixel heading row, a stretching client area with the header-row check box
        /// above the two-column mapping grid, and a 40-pixel row holding Import and Cancel. Both
        /// grid columns are read-only, so mappings change only through the floating drop-down.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportStockTransferFromExcelSheetDialog));
            this.tblMain = new Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new Windows.Heading1();
            this.tableLayoutPanel1 = new Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new Windows.ButtonEx();
            this.btnImport = new Windows.ButtonEx();
            this.pnlClientArea = new Windows.PanelEx();
            this.pnlGridWrapper = new Windows.PanelEx();
            this.dgvColumnMapping = new System.Windows.Forms.DataGridView();
            this.ItemColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternlaColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbFirstRowContainsColumnHeaders = new Windows.CheckBoxEx();
            this.tblMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.pnlGridWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(548, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(548, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "STOCK_TRANSFER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnImport, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 535);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(548, 40);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(277, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.DisplayText = "";
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImport.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnImport.Location = new System.Drawing.Point(152, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(119, 34);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "IMPORT";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.pnlGridWrapper);
            this.pnlClientArea.Controls.Add(this.cbFirstRowContainsColumnHeaders);
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(5, 35);
            this.pnlClientArea.Margin = new System.Windows.Forms.Padding(5);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new System.Windows.Forms.Padding(10);
            this.pnlClientArea.Size = new System.Drawing.Size(538, 495);
            this.pnlClientArea.TabIndex = 2;
            // 
            // pnlGridWrapper
            // 
            this.pnlGridWrapper.Controls.Add(this.dgvColumnMapping);
            this.pnlGridWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridWrapper.Location = new System.Drawing.Point(15, 35);
            this.pnlGridWrapper.Name = "pnlGridWrapper";
            this.pnlGridWrapper.Size = new System.Drawing.Size(508, 445);
            this.pnlGridWrapper.TabIndex = 1;
            // 
            // dgvColumnMapping
            // 
            this.dgvColumnMapping.AllowUserToAddRows = false;
            this.dgvColumnMapping.AllowUserToDeleteRows = false;
            this.dgvColumnMapping.AllowUserToResizeRows = false;
            this.dgvColumnMapping.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColumnMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvColumnMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemColumns,
            this.ExternlaColumns});
            this.dgvColumnMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvColumnMapping.Location = new System.Drawing.Point(6, 6);
            this.dgvColumnMapping.Name = "dgvColumnMapping";
            this.dgvColumnMapping.RowHeadersVisible = false;
            this.dgvColumnMapping.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvColumnMapping.Size = new System.Drawing.Size(496, 433);
            this.dgvColumnMapping.TabIndex = 2;
            this.dgvColumnMapping.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvColumnMapping_CellClick);
            // 
            // ItemColumns
            // 
            this.ItemColumns.Frozen = true;
            this.ItemColumns.HeaderText = "Item Columns";
            this.ItemColumns.Name = "ItemColumns";
            this.ItemColumns.ReadOnly = true;
            this.ItemColumns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemColumns.Width = 225;
            // 
            // ExternlaColumns
            // 
            this.ExternlaColumns.HeaderText = "ExternlaColumns";
            this.ExternlaColumns.Name = "ExternlaColumns";
            this.ExternlaColumns.ReadOnly = true;
            this.ExternlaColumns.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExternlaColumns.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ExternlaColumns.Width = 267;
            // 
            // cbFirstRowContainsColumnHeaders
            // 
            this.cbFirstRowContainsColumnHeaders.AutoSize = true;
            this.cbFirstRowContainsColumnHeaders.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbFirstRowContainsColumnHeaders.Location = new System.Drawing.Point(15, 15);
            this.cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
            this.cbFirstRowContainsColumnHeaders.Size = new System.Drawing.Size(508, 20);
            this.cbFirstRowContainsColumnHeaders.TabIndex = 0;
            this.cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
            this.cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // ImportStockTransferFromExcelSheetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "ImportStockTransferFromExcelSheetDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STOCK_TRANSFER";
            this.Load += new System.EventHandler(this.ImportStockTransferFromExcelSheetDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.pnlClientArea.PerformLayout();
            this.pnlGridWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

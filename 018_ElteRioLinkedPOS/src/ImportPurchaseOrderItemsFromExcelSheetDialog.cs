/*
 * Lets the user map columns of the first worksheet in an Excel workbook to five purchase order
 * item fields (code, name, price, quantity, expiry), then imports each sheet row as a priced copy
 * of a cached sellable item. On load, the cells of the first row are read into a header list. That
 * list fills both a default one-to-one mapping and a single drop-down combo that is reused over
 * whichever mapping cell is clicked; each mapping cell keeps the chosen 1-based column number in
 * its Tag, with 0 meaning none. Import turns those Tags into zero-based column indexes, re-reads
 * the sheet on a background task, and looks items up by code and then by name according to the
 * caller's flags. Matches go to _ItemsList (and, when merging, to _PurchaseOrderItemsCollection),
 * misses go to ItemsNotFound, and DialogResult is set to OK after any misses are listed.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ImportPurchaseOrderItemsFromExcelSheetDialog : ThemedForm
    {
        #region Constant Declarations
        /// <summary>
        /// Positions of the five mapping rows in dgvColumnMapping, in the order Load adds them; the
        /// same numbers are the keys of the column map built in btnImport_Click.
        /// </summary>
        public const Int32 ROW_INDEX_ITEM_CODE = 0;
        public const Int32 ROW_INDEX_ITEM_NAME = 1;
        public const Int32 ROW_INDEX_ITEM_PRICE = 2;
        public const Int32 ROW_INDEX_ITEM_QTY = 3;
        public const Int32 ROW_INDEX_ITEM_EXPIRY = 4;
        #endregion Constant Declarations

        private String m_SelectedSourceType = "";

        public String SelectedSourceType
        {
            get { return m_SelectedSourceType; }
            set { m_SelectedSourceType = value; }
        }

        /// <summary>
        /// Path of the workbook, read both in Load and again when importing, so it must be set
        /// before the form is shown.
        /// </summary>
        private String m_SelectedFileName = "";

        public String SelectedFileName
        {
            get { return m_SelectedFileName; }
            set { m_SelectedFileName = value; }
        }

        /// <summary>
        /// When true, import first looks each row up by its mapped item code, if that code is not
        /// blank.
        /// </summary>
        private Boolean m_FindItemByItemCode;
        public Boolean FindItemByItemCode
        {
            get { return m_FindItemByItemCode; }
            set { m_FindItemByItemCode = value; }
        }

        /// <summary>
        /// When true, rows that found no match by code fall back to a lookup by item name; if
        /// neither flag is set, every valid row ends up in ItemsNotFound.
        /// </summary>
        private Boolean m_FindItemByItemName;
        public Boolean FindItemByItemName
        {
            get { return m_FindItemByItemName; }
            set { m_FindItemByItemName = value; }
        }

        /// <summary>
        /// Rows whose parsed quantity is zero or negative are dropped unless this is true.
        /// </summary>
        private Boolean m_IncludeItemsWithZeroQuantity;
        public Boolean IncludeItemsWithZeroQuantity
        {
            get { return m_IncludeItemsWithZeroQuantity; }
            set { m_IncludeItemsWithZeroQuantity = value; }
        }

        /// <summary>
        /// When true, rows that resolve to the same ItemIdPK add their quantity to the first copy
        /// instead of adding another list entry.
        /// </summary>
        private Boolean m_MergeRepeatedItems;
        public Boolean MergeRepeatedItems
        {
            get { return m_MergeRepeatedItems; }
            set { m_MergeRepeatedItems = value; }
        }

        /// <summary>
        /// Result list: one VMItem copy per imported row, or per distinct item when merging.
        /// </summary>
        private List<VMItem> m_ItemsList = new List<VMItem>();
        public List<VMItem> _ItemsList
        {
            get { return m_ItemsList; }
            set { m_ItemsList = value; }
        }

        /// <summary>
        /// Result list: parsed rows that passed validation but matched no cached item.
        /// </summary>
        private List<CImportPurchaseOrderItemsViewModel> m_ItemsNotFound = new List<CImportPurchaseOrderItemsViewModel>();
        public List<CImportPurchaseOrderItemsViewModel> ItemsNotFound
        {
            get { return m_ItemsNotFound; }
        }

        /// <summary>
        /// Keyed by ItemIdPK, case-insensitively, and filled only when MergeRepeatedItems is true;
        /// each value is the same object held in m_ItemsList, so raising its quantity here changes
        /// the list entry too.
        /// </summary>
        private Dictionary<String, VMItem> m_PurchaseOrderItemsCollection = new Dictionary<String, VMItem>(System.StringComparer.OrdinalIgnoreCase);
        public Dictionary<String, VMItem> _PurchaseOrderItemsCollection
        {
            get { return m_PurchaseOrderItemsCollection; }
        }

        #region Constructors
        public ImportPurchaseOrderItemsFromExcelSheetDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            // The combo is a child of the grid, so its Location is in grid coordinates, the same
            // ones GetCellDisplayRectangle returns; DropDownList restricts choices to the header
            // entries.
            m_ExternalColumns = new ComboBox()
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false,
            };
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
        }
        #endregion Constructors

        /// <summary>
        /// Cell texts of the sheet's first row, read on load; stays null when reading fails.
        /// </summary>
        private String[] m_Line1Tokens = null;
        /// <summary>
        /// One combo shared by all five mapping cells; its Tag holds the cell currently being
        /// edited.
        /// </summary>
        private ComboBox m_ExternalColumns;
        private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            // Skips file access when the form is opened in the designer.
            if (DesignMode)
                return;

            try
            {
                // Only the first worksheet is read, across every column up to
                // Dimension.End.Column, so blank columns in between still yield a token.
                using (ExcelPackage l_Package = new ExcelPackage(new FileInfo(SelectedFileName)))
                {
                    if (l_Package.Workbook != null && l_Package.Workbook.Worksheets != null)
                    {
                        ExcelWorksheet l_Worksheet = l_Package.Workbook.Worksheets.FirstOrDefault();
                        if (l_Worksheet != null)
                        {
                            var l_NoOfCol = l_Worksheet.Dimension.End.Column;

                            List<String> l_Line1Tokens = new List<string>();
                            for (int l_ColumnCntr = 1; l_ColumnCntr <= l_NoOfCol; l_ColumnCntr++)
                            {
                                l_Line1Tokens.Add(l_Worksheet.Cells[1, l_ColumnCntr].Value.ToStr());
                            }

                            m_Line1Tokens = l_Line1Tokens.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // Import is disabled, but the mapping rows are still built below so the grid is
                // not left empty.
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }
            // Also covers a workbook where no exception occurs but no worksheet or tokens are
            // read.
            if (m_Line1Tokens == null || m_Line1Tokens.Length == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            // The five rows are added in the order given by the ROW_INDEX_* constants; the left
            // cell holds the localized field name and the right cell the chosen source column,
            // filled in later.
            DataGridViewRow l_Row = null;
            DataGridViewTextBoxCell l_LeftColumnCell = null, l_RightHarandColumnCellsColumnCell = null;

            //Item Code Mapping
            l_Row = new DataGridViewRow();
            l_LeftColumnCell = new DataGridViewTextBoxCell();
            l_LeftColumnCell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            l_LeftColumnCell.Style.BackColor = System.Drawing.SystemColors.Control;
            l_Row.Cells.Add(l_LeftColumnCell);
            l_RightHarandColumnCellsColumnCell = new DataGridViewTextBoxCell();
            l_Row.Cells.Add(l_RightHarandColumnCellsColumnCell);
            dgvColumnMapping.Rows.Add(l_Row);

            //Item Name Mapping
            l_Row = new DataGridViewRow();
            l_LeftColumnCell = new DataGridViewTextBoxCell();
            l_LeftColumnCell.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            l_LeftColumnCell.Style.BackColor = System.Drawing.SystemColors.Control;
            l_Row.Cells.Add(l_LeftColumnCell);
            l_RightHarandColumnCellsColumnCell = new DataGridViewTextBoxCell();
            l_Row.Cells.Add(l_RightHarandColumnCellsColumnCell);
            dgvColumnMapping.Rows.Add(l_Row);

            //Purchase Price Mapping
            l_Row = new DataGridViewRow();
            l_LeftColumnCell = new DataGridViewTextBoxCell();
            l_LeftColumnCell.Value = CLocale.GetTextByName("PURCHASE_PRICE", "Purchase Price");
            l_LeftColumnCell.Style.BackColor = System.Drawing.SystemColors.Control;
            l_Row.Cells.Add(l_LeftColumnCell);
            l_RightHarandColumnCellsColumnCell = new DataGridViewTextBoxCell();
            l_Row.Cells.Add(l_RightHarandColumnCellsColumnCell);
            dgvColumnMapping.Rows.Add(l_Row);

            //Quantity Mapping
            l_Row = new DataGridViewRow();
            l_LeftColumnCell = new DataGridViewTextBoxCell();
            l_LeftColumnCell.Value = CLocale.GetTextByName("PURCHASED_QUANTITY", "Purchased Quantity");
            l_LeftColumnCell.Style.BackColor = System.Drawing.SystemColors.Control;
            l_Row.Cells.Add(l_LeftColumnCell);
            l_RightHarandColumnCellsColumnCell = new DataGridViewTextBoxCell();
            l_Row.Cells.Add(l_RightHarandColumnCellsColumnCell);
            dgvColumnMapping.Rows.Add(l_Row);

            //Expiry Mapping
            l_Row = new DataGridViewRow();
            l_LeftColumnCell = new DataGridViewTextBoxCell();
            l_LeftColumnCell.Value = CLocale.GetTextByName("EXPIRY", "Expiry");
            l_LeftColumnCell.Style.BackColor = System.Drawing.SystemColors.Control;
            l_Row.Cells.Add(l_LeftColumnCell);
            l_RightHarandColumnCellsColumnCell = new DataGridViewTextBoxCell();
            l_Row.Cells.Add(l_RightHarandColumnCellsColumnCell);
            dgvColumnMapping.Rows.Add(l_Row);

            // Without header tokens, the right-hand cells stay blank with no Tag and the combo has
            // no entries.
            if (m_Line1Tokens != null && m_Line1Tokens.Length > 0)
            {
                PreparingColoumnsMapping(m_Line1Tokens);
            }
        }

        /// <summary>
        /// Default mapping: row i takes sheet column i+1, with that number stored in the cell's
        /// Tag, or a blank text and Tag 0 when the sheet is too narrow. With tokens Code, Name and
        /// Price, rows 0 to 2 get Tags 1, 2 and 3, while quantity and expiry get Tag 0.
        /// </summary>
        private void PreparingColoumnsMapping(String[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
                return;

            dgvColumnMapping.Rows[0].Cells[1].Value = (tokens != null && tokens.Length > 0) ? tokens[0] : "";
            dgvColumnMapping.Rows[0].Cells[1].Tag = (tokens != null && tokens.Length > 0) ? 1 : 0;
            dgvColumnMapping.Rows[1].Cells[1].Value = (tokens != null && tokens.Length > 1) ? tokens[1] : "";
            dgvColumnMapping.Rows[1].Cells[1].Tag = (tokens != null && tokens.Length > 1) ? 2 : 0;
            dgvColumnMapping.Rows[2].Cells[1].Value = (tokens != null && tokens.Length > 2) ? tokens[2] : "";
            dgvColumnMapping.Rows[2].Cells[1].Tag = (tokens != null && tokens.Length > 2) ? 3 : 0;
            dgvColumnMapping.Rows[3].Cells[1].Value = (tokens != null && tokens.Length > 3) ? tokens[3] : "";
            dgvColumnMapping.Rows[3].Cells[1].Tag = (tokens != null && tokens.Length > 3) ? 4 : 0;
            dgvColumnMapping.Rows[4].Cells[1].Value = (tokens != null && tokens.Length > 4) ? tokens[4] : "";
            dgvColumnMapping.Rows[4].Cells[1].Tag = (tokens != null && tokens.Length > 4) ? 5 : 0;

            // Item 0 is a blank entry with value 0, so combo index k stands for sheet column k and
            // matches the Tags set above; picking index 0 unmaps the field.
            m_ExternalColumns.Items.Clear();
            m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
            for (int i = 0; i < tokens.Length; i++)
            {
                m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[i], Value = (i + 1) });
            }
        }

        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the right-hand column opens the combo; clicks on the header row (index -1) are
            // ignored.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                Rectangle rect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new Size(rect.Width, rect.Height);
                m_ExternalColumns.Location = new Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];
                // A missing Tag falls back to -1, which leaves the combo's current selection
                // unchanged.
                Int32 _SelectedIndex = dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag.ToInt32(-1).Value;
                if (_SelectedIndex >= 0)
                    m_ExternalColumns.SelectedIndex = _SelectedIndex;
                // Setting SelectedIndex to a different value raises SelectedIndexChanged, which
                // writes the same value back into the cell and hides the combo, so the combo is
                // shown again here.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Selecting an entry writes it to the clicked mapping cell and hides the combo.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the item list is cleared, and Tag stays null until a cell
            // has been clicked; either case leaves the grid alone.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                // Choosing the entry that is already selected raises no event, so in that case the
                // combo stays open.
                m_ExternalColumns.Visible = false;
            }
        }

        private void btnImport_Click(Object sender, EventArgs e)
        {
            Dictionary<Int32, Int32> colMap = new Dictionary<Int32, Int32>();
            // Tag minus one gives a zero-based sheet column: Tag 3 becomes 2 (the third column),
            // Tag 0 (none) becomes -1, and a missing Tag becomes -2.
            colMap[0] = dgvColumnMapping.Rows[0].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[1] = dgvColumnMapping.Rows[1].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[2] = dgvColumnMapping.Rows[2].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[3] = dgvColumnMapping.Rows[3].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[4] = dgvColumnMapping.Rows[4].Cells[1].Tag.ToInt32(-1).Value - 1;

            // Only the item name is required; the other fields may be unmapped, and
            // ToItemImportViewModel receives their negative indexes as they are.
            if (colMap[1] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }

            // Read on the UI thread before the task starts, so the background work does not touch
            // the control.
            Boolean skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // One log file per day under Logs in the application directory, so repeated imports on
            // a day append to the same file; File.AppendAllText creates the file but not the
            // folder, and this runs outside the try block below.
            String l_AppSettingsFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));
            File.AppendAllText(l_AppSettingsFilePath, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(l_AppSettingsFilePath, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(l_AppSettingsFilePath, "*******************************************************************************************" + Environment.NewLine);
            // These locals are captured by the task closure and reassigned for each row.
            CImportPurchaseOrderItemsViewModel vmPurchaseOrderItemImport = null;
            VMItem _Item = null, _CopyOfItem = null;
            String lookupKeyItemCodeOrName = String.Empty;
            // The row loop runs off the UI thread; wait dialog hiding and error messages go back
            // through CUtility.InvokeUIMethod.
            Task.Run(() =>
            {
                try
                {
                    // The file is opened again here, and every row is read rather than only the
                    // first.
                    using (ExcelPackage l_Package = new ExcelPackage(new FileInfo(SelectedFileName)))
                    {
                        if (l_Package.Workbook != null && l_Package.Workbook.Worksheets != null)
                        {
                            ExcelWorksheet l_Worksheet = l_Package.Workbook.Worksheets.FirstOrDefault();
                            if (l_Worksheet != null)
                            {
                                var l_NoOfCol = l_Worksheet.Dimension.End.Column;
                                var l_NoOfRow = l_Worksheet.Dimension.End.Row;
                                List<String> l_Line1Tokens = null;
                                for (int l_RowCntr = 1; l_RowCntr <= l_NoOfRow; l_RowCntr++)
                                {
                                    // With the header checkbox ticked, sheet row 1 is skipped;
                                    // otherwise it is imported like any data row.
                                    if (l_RowCntr == 1 && skipFirstRow)
                                        continue;

                                    l_Line1Tokens = new List<string>();
                                    // Every column up to the last used one is read, mapped or not;
                                    // colMap then picks fields from this list by index.
                                    for (int l_ColumnCntr = 1; l_ColumnCntr <= l_NoOfCol; l_ColumnCntr++)
                                    {
                                        l_Line1Tokens.Add(l_Worksheet.Cells[l_RowCntr, l_ColumnCntr].Value.ToStr());
                                    }

                                    vmPurchaseOrderItemImport = new CImportPurchaseOrderItemsViewModel().ToItemImportViewModel(l_Line1Tokens, colMap);
                                    // Invalid rows are logged with their cell texts and skipped;
                                    // they are not added to ItemsNotFound.
                                    if (vmPurchaseOrderItemImport.IsValid == false)
                                    {
                                        if (l_Line1Tokens?.Count > 0)
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, String.Format("Failed to import row : {0}. Failed Reason : {1}", String.Join(",", l_Line1Tokens.ToArray()), vmPurchaseOrderItemImport.FailReason));
                                        else
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, String.Format("Failed to import row# : {0}. Failed Reason : {1}", l_NoOfRow, vmPurchaseOrderItemImport.FailReason));

                                        continue;
                                    }


                                    WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmPurchaseOrderItemImport.ItemName));

                                    _Item = null;
                                    // Lookup order is code first, when FindItemByItemCode is set
                                    // and the code is not blank, then name only if that found
                                    // nothing. For example, with both flags set, a row with code
                                    // A1 that is unknown and name Milk that is known is matched by
                                    // name.
                                    lookupKeyItemCodeOrName = (vmPurchaseOrderItemImport.ItemCode ?? "").Trim();
                                    if (!String.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) && FindItemByItemCode)
                                    {
                                        _Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(lookupKeyItemCodeOrName);
                                    }

                                    if (_Item == null)
                                    {
                                        lookupKeyItemCodeOrName = (vmPurchaseOrderItemImport.ItemName ?? "").Trim();
                                        if (!String.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) && FindItemByItemName)
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(lookupKeyItemCodeOrName);
                                        }
                                    }

                                    if (_Item != null)
                                    {
                                        // The cached item is left as it is; InjectFrom fills a new
                                        // VMItem from it, and the row's price, quantity and expiry
                                        // are set on that copy, with 0 given to ToDecimal as the
                                        // fallback for price and quantity.
                                        _CopyOfItem = (new VMItem()).InjectFrom(_Item) as VMItem;
                                        _CopyOfItem.PurchasePricePerUnit = vmPurchaseOrderItemImport.ItemPrice.ToDecimal(0).Value;
                                        _CopyOfItem.PurchasedQuantity = vmPurchaseOrderItemImport.Quantity.ToDecimal(0).Value;
                                        _CopyOfItem.PurchasedExpiry = vmPurchaseOrderItemImport.Expiry.ToDateTimeNullable(CLocale.DateFormat);

                                        // This check comes before merging, so a zero-quantity row
                                        // neither creates a merged entry nor adds to an existing
                                        // total.
                                        if (_CopyOfItem.PurchasedQuantity <= 0 && IncludeItemsWithZeroQuantity == false)
                                            continue;
                                        if (MergeRepeatedItems)
                                        {
                                            // Example with merging on: two rows for the same item
                                            // with quantities 2 and 3 give one list entry with
                                            // quantity 5, keeping the price and expiry of the
                                            // first row.
                                            if (!m_PurchaseOrderItemsCollection.ContainsKey(_CopyOfItem.ItemIdPK))
                                            {
                                                m_ItemsList.Add(_CopyOfItem);
                                                m_PurchaseOrderItemsCollection.Add(_CopyOfItem.ItemIdPK, _CopyOfItem);
                                            }
                                            else
                                            {
                                                m_PurchaseOrderItemsCollection[_CopyOfItem.ItemIdPK].PurchasedQuantity += _CopyOfItem.PurchasedQuantity;
                                            }
                                        }
                                        else
                                        {
                                            // Without merging, repeated items appear as separate
                                            // entries and the dictionary stays empty.
                                            m_ItemsList.Add(_CopyOfItem);
                                        }
                                    }
                                    else
                                    {
                                        // The row is kept for the summary shown after import; the
                                        // log line names whichever of code and name is not blank.
                                        m_ItemsNotFound.Add(vmPurchaseOrderItemImport);
                                        if ((!String.IsNullOrWhiteSpace(vmPurchaseOrderItemImport.ItemCode)) && (!String.IsNullOrWhiteSpace(vmPurchaseOrderItemImport.ItemName)))
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, String.Format("Item not found : {0}, {1}", vmPurchaseOrderItemImport.ItemCode, vmPurchaseOrderItemImport.ItemName));
                                        }
                                        else if (!String.IsNullOrWhiteSpace(vmPurchaseOrderItemImport.ItemCode))
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, String.Format("Item not found : {0}", vmPurchaseOrderItemImport.ItemCode));
                                        }
                                        else if (!String.IsNullOrWhiteSpace(vmPurchaseOrderItemImport.ItemName))
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, String.Format("Item not found : {0}", vmPurchaseOrderItemImport.ItemName));
                                        }

                                        continue;
                                    }
                                }
                            }
                        }
                    }
                    // Hides the wait dialog on the UI thread after the last row; the finally block
                    // below hides it again on every path, including after an error.
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });

                }
                catch (Exception ex)
                {
                    // The exception is logged and reported; rows already added before the failure
                    // stay in the result lists.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });
            // The wait dialog is shown after the task has started, and the task hides it through
            // InvokeUIMethod when it ends; the not-found list below is read once this call
            // returns.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // One summary line per missing row, as code,name,quantity with empty text for nulls.
            if (m_ItemsNotFound.Count > 0)
            {
                StringBuilder l_LogMessage = new StringBuilder();
                l_LogMessage.AppendLine("Item not found...");
                for (Int32 i = 0; i < m_ItemsNotFound.Count; i++)
                {
                    l_LogMessage.AppendFormat("{0},{1},{2}", (m_ItemsNotFound[i].ItemCode ?? ""), (m_ItemsNotFound[i].ItemName ?? ""), (m_ItemsNotFound[i].Quantity ?? ""));
                    l_LogMessage.AppendLine();
                }
                using (ViewLogDialog l_LogDialog = new ViewLogDialog()
                {
                    LogText = l_LogMessage.ToString(),
                })
                {
                    // Shown modally, so this dialog's result is set only after the log viewer is
                    // dismissed.
                    l_LogDialog.ShowDialog();
                }
                l_LogMessage.Clear();
                l_LogMessage.Length = 0;
                l_LogMessage = null;
            }

            // Set whether or not any row was imported; callers learn the outcome from _ItemsList,
            // _PurchaseOrderItemsCollection and ItemsNotFound.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Cancelling skips the import, so the result lists keep whatever they already held.
            DialogResult = DialogResult.Cancel;
        }
    }
}

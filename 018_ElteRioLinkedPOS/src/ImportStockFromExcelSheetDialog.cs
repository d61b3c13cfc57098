/*
 * Lets the user map the columns of the first worksheet in an Excel file onto four item fields
 * (code, name, price, quantity), and then imports stock for the items it can match. On load, the
 * sheet's first row is read as header tokens, and a four-row grid lists the fields, mapped by
 * default to the first four columns. One hidden drop-down is moved over whichever mapping cell is
 * clicked. Each mapping cell's Tag holds a 1-based sheet column number, where 0 means unmapped,
 * and the import turns these into 0-based indexes. The import reads every row, looks each item up
 * in the client cache by code or name, may ask for a cash payment covering the total cost, and
 * passes the collected items to LinkedPOS.ImportStock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;

using ElteRio.Common;
using ElteRio.Windows;
using OfficeOpenXml;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    public partial class ImportStockFromExcelSheetDialog : ThemedForm
    {
        /// <summary>
        /// Row positions of the four fields in dgvColumnMapping. Load adds the rows in exactly this
        /// order, and btnImport_Click reads rows 0 to 3 by literal index, so the order must stay in
        /// step with both.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_PRICE = 2;
        public const int ROW_INDEX_ITEM_QTY = 3;

        private string m_SelectedSourceType = "";
        public string SelectedSourceType
        {
            get { return m_SelectedSourceType; }
            set { m_SelectedSourceType = value; }
        }

        /// <summary>
        /// Path of the workbook to read. It must be set before the form loads, because the Load
        /// handler opens it straight away, and the import opens it again.
        /// </summary>
        private string m_SelectedFileName = "";
        public string SelectedFileName
        {
            get { return m_SelectedFileName; }
            set { m_SelectedFileName = value; }
        }

        /// <summary>
        /// When false, rows whose quantity is zero or less, or cannot be converted (it then
        /// defaults to 0), are left out of the import.
        /// </summary>
        private bool m_IncludeItemsWithZeroQuantity = false;
        /// <summary>
        /// Gets and sets a flag indicating if Items With Zero Quantity must be included.
        /// </summary>
        public bool IncludeItemsWithZeroQuantity
        {
            get { return m_IncludeItemsWithZeroQuantity; }
            set { m_IncludeItemsWithZeroQuantity = value; }
        }

        /// <summary>
        /// Cell texts from row 1 of the first worksheet, one entry per column up to the sheet's
        /// last used column. They are both the drop-down choices and the default mapping.
        /// </summary>
        private string[] m_Line1Tokens = null;
        /// <summary>
        /// One shared drop-down for the whole mapping column. Its Tag holds the grid cell it is
        /// currently editing, so a choice is written back to that cell.
        /// </summary>
        private ComboBox m_ExternalColumns;

        public ImportStockFromExcelSheetDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            // Created hidden, and shown only when a cell in the mapping column is clicked.
            m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            // Added as a child of the grid, so the cell rectangles from GetCellDisplayRectangle
            // can be used as its location directly.
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
        }

        private void ImportStockFromExcelSheetDialog_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where there is no file to open.
            if (DesignMode == true)
                return;

            try
            {
                //read the Excel file
                using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(SelectedFileName)))
                {
                    // Only the first worksheet is used. Each column from 1 to the last used column
                    // gives one token, and an empty cell gives an empty string, so the array keeps
                    // column positions.
                    if (excelPackage.Workbook != null && excelPackage.Workbook.Worksheets != null)
                    {
                        ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.FirstOrDefault();
                        if (worksheet != null)
                        {
                            int colStart = 1;
                            int colEnd = worksheet.Dimension.End.Column;

                            var tokens = new List<string>();
                            for (int k = colStart; k <= colEnd; k++)
                            {
                                tokens.Add(CTypeHelper.ToStr(worksheet.Cells[1, k].Value, string.Empty));
                            }

                            m_Line1Tokens = tokens.ToArray();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The import button is disabled so no import runs against a file that could not be
                // read, but the field rows are still built below.
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            // This also covers a file that opened but had no worksheet, since m_Line1Tokens then
            // stays null.
            if (m_Line1Tokens == null || m_Line1Tokens.Length == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            //build the item columns
            DataGridViewRow dr;
            DataGridViewTextBoxCell dc;
            DataGridViewTextBoxCell dummy;

            dr = null;
            dc = null;
            dummy = null;

            // Each field row has a read-only label cell and a second cell for the mapping. The
            // second cell stays empty, with no Tag, until PreparingColoumnsMapping fills it.
            dr = new DataGridViewRow();
            dc = new DataGridViewTextBoxCell();
            dc.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            dc.Style.BackColor = SystemColors.Control;
            dr.Cells.Add(dc);
            dummy = new DataGridViewTextBoxCell();
            dr.Cells.Add(dummy);
            dgvColumnMapping.Rows.Add(dr);

            dr = new DataGridViewRow();
            dc = new DataGridViewTextBoxCell();
            dc.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            dc.Style.BackColor = SystemColors.Control;
            dr.Cells.Add(dc);
            dummy = new DataGridViewTextBoxCell();
            dr.Cells.Add(dummy);
            dgvColumnMapping.Rows.Add(dr);

            dr = new DataGridViewRow();
            dc = new DataGridViewTextBoxCell();
            dc.Value = CLocale.GetTextByName("PRICE", "Price");
            dc.Style.BackColor = SystemColors.Control;
            dr.Cells.Add(dc);
            dummy = new DataGridViewTextBoxCell();
            dr.Cells.Add(dummy);
            dgvColumnMapping.Rows.Add(dr);

            dr = new DataGridViewRow();
            dc = new DataGridViewTextBoxCell();
            dc.Value = CLocale.GetTextByName("QUANTITY", "Quantity");
            dc.Style.BackColor = SystemColors.Control;
            dr.Cells.Add(dc);
            dummy = new DataGridViewTextBoxCell();
            dr.Cells.Add(dummy);
            dgvColumnMapping.Rows.Add(dr);

            // Without tokens, the mapping cells stay blank and the drop-down gets no items, so
            // clicking a cell shows an empty list.
            if (m_Line1Tokens != null && m_Line1Tokens.Length > 0)
                PreparingColoumnsMapping(m_Line1Tokens);
        }

        /// <summary>
        /// Sets the default mapping of field n to sheet column n, and fills the drop-down with one
        /// blank "unmapped" entry followed by one entry per token. Example: headers
        /// ["SKU","Name","Cost"] map code, name and price to Tags 1, 2 and 3, and quantity to Tag
        /// 0. The drop-down then holds "", SKU, Name and Cost at indexes 0 to 3.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length <= 0)
                return;

            // A Tag equals the drop-down index of the chosen entry, which is the 1-based column
            // number; 0 is the blank entry.
            dgvColumnMapping.Rows[ROW_INDEX_ITEM_CODE].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ITEM_CODE].Cells[1].Tag = tokens == null || tokens.Length <= 0 ? 0 : 1;

            dgvColumnMapping.Rows[ROW_INDEX_ITEM_NAME].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ITEM_NAME].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ITEM_PRICE].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ITEM_PRICE].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ITEM_QTY].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ITEM_QTY].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;

            m_ExternalColumns.Items.Clear();
            // The blank entry at index 0 shifts every column entry up by one. This is why the item
            // Value is k + 1 and why btnImport_Click subtracts 1 from each Tag.
            m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
            for (int k = 0; k < tokens.Length; k++)
            {
                m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[k], Value = k + 1 });
            }
        }

        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the mapping column open the drop-down; a header click has RowIndex
            // -1.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Covers the clicked cell with the drop-down by giving it the cell's displayed
                // rectangle.
                var rect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new System.Drawing.Size(rect.Width, rect.Height);
                m_ExternalColumns.Location = new System.Drawing.Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // A cell with no Tag converts to -1, so no item is preselected.
                var index = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (index >= 0)
                {
                    m_ExternalColumns.SelectedIndex = index;
                }

                // Shown again because setting SelectedIndex above can raise SelectedIndexChanged,
                // and that handler hides the drop-down.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Writes the chosen column's header text into the edited cell and stores the selected
        /// index as its Tag. Choosing the blank entry stores Tag 0, which marks the field as
        /// unmapped.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Field index to 0-based sheet column. Tag 0 (unmapped) becomes -1, and a cell with no
            // Tag converts to -1 and becomes -2. Example: Tag 3 on the price row gives colMap[2] =
            // 2, the third sheet column.
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            colMap[0] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[1] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[2] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[3] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;

            // The item name is the only field that must be mapped. Code, price and quantity may be
            // left out.
            if (colMap[1] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }

            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // One log file per day in the application's Logs folder. AppendAllText creates the
            // file but not the folder, so the folder must exist.
            var logFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", $"Item_Import_{DateTime.Now.ToString("dd-MM-yyyy")}.log");
            File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFilePath, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);

            CImportPurchaseOrderItemsViewModel vmStockTransferImport = null;
            VMItem _Item = null;
            List<VMItem> itemsList = new List<VMItem>();

            string lookupKeyItemCodeOrName = string.Empty;

            #region Add Item Detail into Item List

            // The sheet is read on a thread-pool thread, and the form and wait dialog are reached
            // through CUtility.InvokeUIMethod. Items that match are added to itemsList.
            Task.Run(() =>
            {
                try
                {

                    //read the Excel file
                    using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(SelectedFileName)))
                    {
                        if (excelPackage.Workbook != null && excelPackage.Workbook.Worksheets != null)
                        {
                            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.FirstOrDefault();
                            if (worksheet != null)
                            {
                                int colStart = 1;
                                int colEnd = worksheet.Dimension.End.Column;
                                // Rows are read from row 1 to the last used row. Row 1 is skipped
                                // only when the header checkbox is ticked; otherwise it is
                                // converted like any other row.
                                int rowStart = 1;
                                int rowEnd = worksheet.Dimension.End.Row;

                                List<string> tokens = null;
                                for (int i = rowStart; i <= rowEnd; i++)
                                {
                                    //skip the first row if required
                                    if (i == 1 && skipFirstRow == true)
                                        continue;
                                    tokens = new List<string>();
                                    for (int j = colStart; j <= colEnd; j++)
                                    {
                                        tokens.Add(CTypeHelper.ToStr(worksheet.Cells[i, j].Value, string.Empty));
                                    }
                                    // The view model takes values from the row tokens through
                                    // colMap. Rows it marks invalid are logged with their cell
                                    // values and skipped.
                                    vmStockTransferImport = new CImportPurchaseOrderItemsViewModel().ToItemImportViewModel(tokens, colMap);
                                    if (!vmStockTransferImport.IsValid)
                                    {
                                        if (tokens?.Count > 0)
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, $"Failed to import row : {string.Join(",", tokens.ToArray())}. Failed Reason : {vmStockTransferImport.FailReason}");
                                        }
                                        else
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, $"Failed to import row# : {rowEnd}. Failed Reason : {vmStockTransferImport.FailReason}");
                                        }
                                        continue;
                                    }

                                    //Grabbing a more descriptive wait message here
                                    WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmStockTransferImport.ItemName));

                                    //lookup item by item code
                                    _Item = null;
                                    // The code value is tried first against the code index and
                                    // then against the name index. Only if that finds nothing is
                                    // the name value tried against both indexes. Example: a row
                                    // with a blank code and the name "Tea" skips the first lookup
                                    // and is found through the name.
                                    lookupKeyItemCodeOrName = (vmStockTransferImport.ItemCode ?? "").Trim();
                                    if (string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) == false)
                                    {
                                        if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName) == true)
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                        }
                                        else if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName) == true)
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                        }
                                    }
                                    if (_Item == null)
                                    {
                                        lookupKeyItemCodeOrName = (vmStockTransferImport.ItemName ?? "").Trim();
                                        if (string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) == false)
                                        {
                                            if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName) == true)
                                            {
                                                _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                            }
                                            else if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName) == true)
                                            {
                                                _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                            }
                                        }
                                    }

                                    //if item found
                                    if (_Item != null)
                                    {
                                        // The sheet's price and quantity are set on the found
                                        // item, and a value that cannot be converted becomes 0.
                                        _Item.PurchasePricePerUnit = CTypeHelper.ToDecimal(vmStockTransferImport.ItemPrice, 0).Value;
                                        _Item.PurchasedQuantity = CTypeHelper.ToDecimal(vmStockTransferImport.Quantity, 0).Value;

                                        // Example: quantity 0 is kept only when
                                        // IncludeItemsWithZeroQuantity is true; quantity 5 is
                                        // always kept.
                                        if (_Item.PurchasedQuantity > 0 || IncludeItemsWithZeroQuantity == true)
                                            itemsList.Add(_Item);
                                    }
                                    else
                                    {
                                        // Rows with no match are logged with whichever of code and
                                        // name are present, and are not imported.
                                        if (!string.IsNullOrWhiteSpace(vmStockTransferImport.ItemCode) && !string.IsNullOrWhiteSpace(vmStockTransferImport.ItemName))
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, $"Item not found : {vmStockTransferImport.ItemCode}, {vmStockTransferImport.ItemName}");
                                        }
                                        else if (!string.IsNullOrWhiteSpace(vmStockTransferImport.ItemCode))
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, $"Item not found : {vmStockTransferImport.ItemCode}");
                                        }
                                        else if (!string.IsNullOrWhiteSpace(vmStockTransferImport.ItemName))
                                        {
                                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, $"Item not found : {vmStockTransferImport.ItemName}");
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //Update the item cache in AppCache
                    AppContext.CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);

                    //hide the progress dialog
                    CUtility.InvokeUIMethod(this.FindForm(), delegate
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
                catch (Exception ex)
                {
                    // Any failure while reading ends the whole loop. Items already collected stay
                    // in itemsList, and the user sees one error message.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, delegate
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    //hide the progress dialog
                    CUtility.InvokeUIMethod(this.FindForm(), delegate
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            #endregion

            // The wait dialog opens on the UI thread while the task runs. Its message is updated
            // for each item from inside the loop.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            //build the imports detail and update stock
            if (itemsList?.Count > 0)
            {
                // Total cost is the sum of price times quantity over the collected items. Example:
                // 3 at 5.00 plus 0 at 2.00 gives 15.00.
                decimal totalCost = 0;
                #region Check if we need to show the Purchase Payment
                foreach (var itm in itemsList)
                {
                    totalCost += itm.PurchasePricePerUnit * itm.PurchasedQuantity;
                }

                VMPaymentInfo payInfo = null;

                // A payment is requested only when the total is above zero; otherwise payInfo
                // stays null and ImportStock receives null.
                if (totalCost > 0)
                {
                    // Cash receipt from the owner's capital account, for exactly the total cost:
                    // paid and due are both the total, the balance is zero, and the amount cannot
                    // be changed.
                    using (var dialog = new PaymentReceiptDialogSmall())
                    {
                        dialog.PaymentReceiptMode = enPaymentReceiptMode.RECEIPT;
                        dialog.AllowedPaymentTypes = enAllowedPaymentMode.CASH_ONLY;
                        dialog.SelectedPaymentMode = enPaymentMode.NA;
                        dialog.AllowZeroPaidAmount = false;
                        dialog.AllowChangingPaidAmount = false;
                        dialog.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                        dialog.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
                        dialog.PaymentInfo.DueAmount = totalCost;
                        dialog.PaymentInfo.SettledAmount = totalCost;
                        dialog.PaymentInfo.BalAmount = new decimal(0.0);
                        dialog.PaymentInfo.StartEndOfDayId = string.Empty;

                        // Cancelling the payment returns before DialogResult is set, so the form
                        // stays open and nothing is passed to ImportStock.
                        if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                        payInfo = dialog.PaymentInfo;
                    }
                }
                CClientContext.Current.LinkedPOS.ImportStock(itemsList, payInfo);
                #endregion
            }

            // Setting DialogResult closes this modal dialog with OK, also when no items were
            // collected.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without importing anything.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}

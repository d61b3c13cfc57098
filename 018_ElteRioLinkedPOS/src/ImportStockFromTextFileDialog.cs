/*
 * Lets the user map the columns of a delimited stock text file to item code, name, price and
 * quantity, then imports the matching items. Load reads the file's first line, adds four mapping
 * rows to the grid and fills them by splitting that line, and the separator box splits it again on
 * each change. Clicking a cell in the grid's second column lays a hidden drop-down over it, and
 * the choice is written back into that cell's Value and Tag. Import turns those Tags into a column
 * map, reads the file on a background task and looks each line's item up in the client cache by
 * code or name. It then asks for an owner cash payment when the purchase total is positive and
 * passes the list to ImportStock.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ImportStockFromTextFileDialog : ThemedForm
    {
        /// <summary>
        /// Grid row positions for the four mapping rows. They follow the order in which Load adds
        /// rows and match the keys of colMap in btnImport_Click.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_PRICE = 2;
        public const int ROW_INDEX_ITEM_QTY = 3;

        string m_SelectedSourceType = "";
        string m_SelectedFileName = "";
        /// <summary>
        /// Separator used to split data lines during import. It starts as ',' to match the
        /// separator box's initial text, and TextChanged replaces it only when the box holds one
        /// character or the word Tab.
        /// </summary>
        char m_Separator = ',';
        /// <summary>
        /// First line of the selected file, used to build the mapping choices. It is null when the
        /// file cannot be opened, and the TextChanged handler then keeps Import disabled.
        /// </summary>
        string m_Line1 = "";
        bool m_IncludeItemsWithZeroQuantity;
        string[] m_Line1Tokens;

        /// <summary>
        /// Drop-down shown over a mapping cell while the user picks a column. Its item index
        /// doubles as the value stored in the cell's Tag, with 0 meaning not mapped.
        /// </summary>
        ComboBox m_ExternalColumns;

        #region Public properties
        public string SelectedSourceType
        {
            get
            {
                return m_SelectedSourceType;
            }
            set
            {
                m_SelectedSourceType = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads, because Load opens this path to read the first line.
        /// </summary>
        public string SelectedFileName
        {
            get
            {
                return m_SelectedFileName;
            }
            set
            {
                m_SelectedFileName = value;
            }
        }

        /// <summary>
        /// When false, a found item whose imported quantity is zero or less is left out of the
        /// import list.
        /// </summary>
        public bool IncludeItemsWithZeroQuantity
        {
            get { return m_IncludeItemsWithZeroQuantity; }
            set { m_IncludeItemsWithZeroQuantity = value; }
        }

        #endregion

        /// <summary>
        /// The drop-down is added as a child of the grid, so its Location uses the same
        /// grid-relative coordinates that GetCellDisplayRectangle returns in the CellClick handler.
        /// </summary>
        public ImportStockFromTextFileDialog()
        {
#pragma warning disable CS0618 // Type or member is obsolete
            CLocale.SetLayout(this);
#pragma warning restore CS0618 // Type or member is obsolete
            InitializeComponent();

            m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            dgvColumnMapping.Controls.Add(m_ExternalColumns);

            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;

            // The label's designer text is used as the lookup key, with the English fallback if no
            // translation exists.
            lblValueSeparator.Text = CLocale.GetTextByName(lblValueSeparator.Text, "Field Separator");
        }

        private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            // Skips file access when the form is hosted by the designer, where SelectedFileName is
            // empty.
            if (DesignMode)
            {
                return;
            }

            #region Reading first line from file.

            try
            {
                // FileShare.None makes the open fail if another process holds the file, and the
                // catch then disables Import.
                using (FileStream fileStream = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader sr = new StreamReader(fileStream))
                    {
                        m_Line1 = sr.ReadLine();
                    }
                }
            }
            catch
            {
                m_Line1 = null;
                btnImport.Enabled = false;
            }

            // A missing, empty or blank first line counts as a read error, because there would be
            // no columns to map.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
#pragma warning disable CS0618 // Type or member is obsolete
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
#pragma warning restore CS0618 // Type or member is obsolete
                btnImport.Enabled = false;
            }

            #endregion

            #region Preparing Colum list

            DataGridViewRow row = null;
            DataGridViewTextBoxCell cell = null;
            DataGridViewTextBoxCell combocell = null;

            // Each row pairs a shaded, read-only label cell with an empty cell. That empty cell
            // later receives the mapped column's text and, in its Tag, the column index plus one.
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);

            combocell = new DataGridViewTextBoxCell();
            row.Cells.Add(combocell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);

            combocell = new DataGridViewTextBoxCell();
            row.Cells.Add(combocell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("PRICE", "Price");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);

            combocell = new DataGridViewTextBoxCell();
            row.Cells.Add(combocell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("QUANTITY", "Quantity");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);

            combocell = new DataGridViewTextBoxCell();
            row.Cells.Add(combocell);
            dgvColumnMapping.Rows.Add(row);

            #endregion

            // Splits on ',' here because that is the separator box's initial text. TextChanged
            // does not fire during InitializeComponent, since the handler is attached after the
            // text is set.
            if (!string.IsNullOrWhiteSpace(m_Line1))
            {
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
            }
        }

        private void txtValueSeparator_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box disables Import but leaves the last mapping in place.
            if (string.IsNullOrEmpty(txtValueSeparator.Text))
            {
                btnImport.Enabled = false;
                return;
            }

            if (m_Line1 == null)
            {
                btnImport.Enabled = false;
                return;
            }

            // For example, typing ";" with the first line "SKU;Name;Cost" gives three tokens, and
            // rows get tags 1, 2, 3 and 0.
            if (txtValueSeparator.Text.Length == 1)
            {
                m_Separator = txtValueSeparator.Text[0];
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(txtValueSeparator.Text[0]));
                btnImport.Enabled = true;
                return;
            }
            // The word Tab, matched without regard to case, stands for a tab character because the
            // box holds at most three characters.
            if (string.Compare(txtValueSeparator.Text, "Tab", true) == 0) // NOT TO TRANSLATE
            {
                m_Separator = '\t';
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split('\t'));
                btnImport.Enabled = true;
                return;
            }

            // Any other multi-character text leaves m_Separator unchanged and offers the whole
            // line as the only column. It does not change the Import button's state.
            PreparingColoumnsMapping(m_Line1Tokens = new string[] { m_Line1 });
        }

        /// <summary>
        /// Maps rows to tokens in order and stores token index plus one in each Tag, or 0 where
        /// there are too few tokens. It then rebuilds the drop-down with a blank item at index 0
        /// followed by each token, so a Tag equals the matching drop-down index. For example, with
        /// tokens "A","B", the rows hold tags 1, 2, 0 and 0, and the drop-down holds "", "A" and
        /// "B".
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            dgvColumnMapping.Rows[0].Cells[1].Value = (tokens != null && tokens.Length > 0) ? tokens[0] : "";
            dgvColumnMapping.Rows[0].Cells[1].Tag = (tokens == null || tokens.Length == 0) ? 0 : 1;

            dgvColumnMapping.Rows[1].Cells[1].Value = (tokens != null && tokens.Length > 1) ? tokens[1] : "";
            dgvColumnMapping.Rows[1].Cells[1].Tag = (tokens != null && tokens.Length > 1) ? 2 : 0;

            dgvColumnMapping.Rows[2].Cells[1].Value = (tokens != null && tokens.Length > 2) ? tokens[2] : "";
            dgvColumnMapping.Rows[2].Cells[1].Tag = (tokens != null && tokens.Length > 2) ? 3 : 0;

            dgvColumnMapping.Rows[3].Cells[1].Value = (tokens != null && tokens.Length > 3) ? tokens[3] : "";
            dgvColumnMapping.Rows[3].Cells[1].Tag = (tokens != null && tokens.Length > 3) ? 4 : 0;

            // Clearing the items resets SelectedIndex to -1, and the selection handler's guard
            // ignores the event that follows.
            m_ExternalColumns.Items.Clear();
            m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
            for (int i = 0; i < tokens.Length; i++)
            {
                m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[i], Value = i + 1 });
            }
        }

        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so clicks on the column header are ignored.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                Rectangle cellDisplayRect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new Size(cellDisplayRect.Width, cellDisplayRect.Height);
                m_ExternalColumns.Location = new Point(cellDisplayRect.X, cellDisplayRect.Y);
                m_ExternalColumns.Visible = true;
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];
                // The Tag from PreparingColoumnsMapping, or from an earlier choice, is used
                // directly as the drop-down index. The -1 fallback leaves the current selection
                // unchanged.
                var selectedMappedColumn = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (selectedMappedColumn >= 0)
                {
                    m_ExternalColumns.SelectedIndex = selectedMappedColumn;
                }

                m_ExternalColumns.Visible = true;
            }
        }

        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Requiring SelectedIndex >= 0 ignores the change that clearing the items raises.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                // CellClick has stored the clicked cell in the combo's Tag, so the choice goes to
                // that row. Tag keeps the same index encoding that btnImport_Click decodes.
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Keys are row positions (0 code, 1 name, 2 price, 3 quantity), and values are
            // zero-based token indexes. For example, Tag 2 becomes 1, the second token, and Tag 0
            // becomes -1, not mapped.
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            colMap[0] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[1] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[2] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[3] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;

            // Only Item Name is required. Code, price and quantity may stay unmapped with -1.
            if (colMap[1] < 0)
            {
#pragma warning disable CS0618 // Type or member is obsolete
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
#pragma warning restore CS0618 // Type or member is obsolete
                return;
            }

            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // FOR TEST ONLY | TO VALIDATE ALL DATA ARE IMPORTED ACCURATELY
            string logFile = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", $"Item_Import_{DateTime.Now.ToString("dd-MM-yyyy")}.log");
            // File.AppendAllText creates the log file if it is missing, but not the Logs folder.
            File.AppendAllText(logFile, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFile, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFile, "*******************************************************************************************" + Environment.NewLine);

            string line = string.Empty;
            CImportPurchaseOrderItemsViewModel vmStockTransferImport = null;
            VMItem _Item = null;
            List<VMItem> itemsList = new List<VMItem>();

            string lookupKeyItemCodeOrName = string.Empty;
            // Reading, parsing and the cache lookups run off the UI thread, and UI work is sent
            // back through CUtility.InvokeUIMethod.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    using (FileStream fileStream = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        using (StreamReader sr = new StreamReader(fileStream))
                        {
                            // Counts physical lines read, including blank ones, so that the header
                            // check below applies to the first line only.
                            int lineCount = 0;
                            do
                            {
                                #region Read single line

                                try
                                {
                                    // The line is counted before it is read, so the first line is
                                    // 1 even if the read throws. A failed read ends the loop and
                                    // goes to the outer catch.
                                    lineCount++;
                                    line = sr.ReadLine();
                                }
#pragma warning disable 0168
                                catch (Exception ex)
#pragma warning restore 0168
                                {
                                    throw;
                                }

                                #endregion

                                // In a do-while loop, continue jumps to the while test. Skipping
                                // the header row still checks for end of file.
                                if (lineCount == 1 && skipFirstRow)
                                {
                                    continue;
                                }

                                // ReadLine returns null at end of file. The null is skipped here,
                                // and the while condition then ends the loop.
                                if (string.IsNullOrWhiteSpace(line))
                                {
                                    continue;
                                }

                                // ItemCode,ItemName,Price,Quantity
                                vmStockTransferImport = new CImportPurchaseOrderItemsViewModel().ToItemImportViewModel(line, m_Separator, colMap);
                                // Lines that fail parsing are logged with the reason and skipped,
                                // and the import goes on with the next line.
                                if (!vmStockTransferImport.IsValid)
                                {
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, $"Failed to import line : {line}. Failed Reason : {vmStockTransferImport.FailReason}"); // FOR TEST ONLY | TO VALIDATE ALL DATA ARE IMPORTED ACCURATELY
                                    continue;
                                }

#pragma warning disable CS0618 // Type or member is obsolete
                                WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmStockTransferImport.ItemName));
#pragma warning restore CS0618 // Type or member is obsolete

                                _Item = null;
                                // The code value is tried first as a code and then as a name. If
                                // neither matches, the name value is tried the same way. For
                                // example, a row whose code column holds an item's name still
                                // finds that item through SellableItemsByName.
                                lookupKeyItemCodeOrName = (vmStockTransferImport.ItemCode ?? "").Trim();
                                if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName))
                                {
                                    if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                    {
                                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                    }
                                    else if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
                                    {
                                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                    }
                                }

                                if (_Item == null)
                                {
                                    lookupKeyItemCodeOrName = (vmStockTransferImport.ItemName ?? "").Trim();
                                    if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName))
                                    {
                                        if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                        }
                                        else if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
                                        {
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                        }
                                    }
                                }

                                if (_Item != null)
                                {
                                    // Unparsable price or quantity text falls back to 0 through
                                    // the second argument, and with the default settings a zero
                                    // quantity then leaves the item out of the list.
                                    _Item.PurchasePricePerUnit = CTypeHelper.ToDecimal(vmStockTransferImport.ItemPrice, 0).Value;
                                    _Item.PurchasedQuantity = CTypeHelper.ToDecimal(vmStockTransferImport.Quantity, 0).Value;

                                    if ((_Item.PurchasedQuantity > 0) || IncludeItemsWithZeroQuantity)
                                    {
                                        itemsList.Add(_Item);
                                    }
                                }
                                else
                                {
                                    // Lines whose code and name match no cached sellable item are
                                    // logged and not imported.
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, $"Item not found : {line}"); // FOR TEST ONLY | TO VALIDATE ALL DATA ARE IMPORTED ACCURATELY
                                }
                            }
                            while (line != null);
                        }
                    }

                    // Reloads the item and product cache for the current language after the file
                    // has been read.
                    CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
#pragma warning disable CS0618 // Type or member is obsolete
                        WaitDialog.HideWaitDialog();
#pragma warning restore CS0618 // Type or member is obsolete
                    });
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);

                    CUtility.InvokeUIMethod(this, () =>
                    {
#pragma warning disable CS0618 // Type or member is obsolete
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
#pragma warning restore CS0618 // Type or member is obsolete
                    });
                }
                finally
                {
                    // Runs on both the success and failure paths, so the wait dialog is hidden in
                    // either case.
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
#pragma warning disable CS0618 // Type or member is obsolete
                        WaitDialog.HideWaitDialog();
#pragma warning restore CS0618 // Type or member is obsolete
                    });
                }
            });

#pragma warning disable CS0618 // Type or member is obsolete
            // Shown on the UI thread after the task has started, and hidden from the task through
            // InvokeUIMethod.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
#pragma warning restore CS0618 // Type or member is obsolete

            if (itemsList?.Count > 0)
            {
                #region Get owner topup

                // Total cost of the stock. For example, 3 units at 10 plus 1 unit at 5 gives 35.
                decimal purchaseAmount = 0;

                foreach (VMItem itm in itemsList)
                {
                    purchaseAmount += itm.PurchasePricePerUnit * itm.PurchasedQuantity;
                }

                VMPaymentInfo ownerPaymentInfo = null;

                // A zero total skips the payment dialog, so ImportStock receives a null payment.
                if (purchaseAmount > 0)
                {
                    // The dialog is fixed to a cash payment from the owner for exactly the
                    // purchase total. Neither the amount nor the mode can be changed, and a zero
                    // amount is not allowed.
                    using (PaymentReceiptDialogSmall dlg = new PaymentReceiptDialogSmall()
                    {
                        PaymentReceiptMode = enPaymentReceiptMode.ReceiveFromMe,
                        AllowedPaymentTypes = enAllowedPaymentMode.Cash,
                        SelectedPaymentMode = LinkedPOS.Common.enPaymentMode.Cash,
                        AllowZeroPaidAmount = false,
                        AllowChangingPaidAmount = false,
                    })
                    {
                        dlg.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
#pragma warning disable CS0618 // Type or member is obsolete
                        dlg.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
#pragma warning restore CS0618 // Type or member is obsolete
                        dlg.PaymentInfo.DueAmount = purchaseAmount;
                        dlg.PaymentInfo.SettledAmount = purchaseAmount;
                        dlg.PaymentInfo.BalAmount = 0.0M;
                        dlg.PaymentInfo.StartEndOfDayId = string.Empty;

                        // Cancelling the payment returns before ImportStock and before
                        // DialogResult is set, so the import dialog stays open.
                        if (dlg.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        ownerPaymentInfo = dlg.PaymentInfo;
                    }
                }

                #endregion

                CClientContext.Current.LinkedPOS.ImportStock(itemsList, ownerPaymentInfo);
            }

            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modally shown form with Cancel and imports nothing.
            DialogResult = DialogResult.Cancel;
        }
    }
}

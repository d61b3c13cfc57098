/*
 * Lets the user map the columns of a comma-separated stock file onto item code, name, price and
 * quantity, then imports the stock items that match. On load it reads the file's first line,
 * builds four fixed grid rows and pre-maps them to the first four comma-split tokens. Each mapping
 * cell's Tag holds a one-based column number, with 0 meaning unmapped. A hidden combo box is
 * placed over a clicked mapping cell to change that choice. Import turns the Tags into zero-based
 * indexes, reads the file on a background task and matches each valid line to a cached sellable
 * item. When the total purchase cost is positive, it asks for a cash payment before passing the
 * items to ImportStock.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ImportStockFromCSVFileDialog : ThemedForm
    {
        /// <summary>
        /// Grid row positions for the four target fields, in the order Load adds the rows; the same
        /// numbers are the keys of the column map built in btnImport_Click.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_PRICE = 2;
        public const int ROW_INDEX_ITEM_QTY = 3;

        private string m_SelectedSourceType = "";
        /// <summary>
        /// Path of the stock file, opened both in Load and again in btnImport_Click, so it has to
        /// be set before the form is shown.
        /// </summary>
        private string m_SelectedFileName = "";
        /// <summary>
        /// First line of the file, read once in Load; its comma-split tokens supply the choices
        /// offered for every mapping row.
        /// </summary>
        private string m_Line1 = "";
        /// <summary>
        /// When false, lines whose parsed quantity is zero or negative are left out of the import.
        /// </summary>
        private bool m_IncludeItemsWithZeroQuantity;
        /// <summary>
        /// One drop-down list shared by all four mapping cells; it is repositioned over whichever
        /// cell was clicked and remembers that cell in its Tag.
        /// </summary>
        private ComboBox m_ExternalColumns;
        private string[] m_Line1Tokens;

        public string SelectedSourceType
        {
            get { return m_SelectedSourceType; }
            set { m_SelectedSourceType = value; }
        }

        public string SelectedFileName
        {
            get { return m_SelectedFileName; }
            set { m_SelectedFileName = value; }
        }

        public bool IncludeItemsWithZeroQuantity
        {
            get { return m_IncludeItemsWithZeroQuantity; }
            set { m_IncludeItemsWithZeroQuantity = value; }
        }

        public ImportStockFromCSVFileDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            m_ExternalColumns = new ComboBox()
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false
            };
            // The combo is a child of the grid, so the grid-relative rectangle from
            // GetCellDisplayRectangle can be used directly as its location.
            this.dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
        }

        private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == true)
                return;

            try
            {
                // FileShare.None makes the open fail if another process holds the file; the catch
                // then clears m_Line1 and disables Import.
                using (FileStream fs = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        m_Line1 = sr.ReadLine();
                    }
                }
            }
            catch
            {
                m_Line1 = null;
                this.btnImport.Enabled = false;
            }

            // A missing, empty or blank first line leaves nothing to map, so Import is disabled
            // and an error is shown.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                this.btnImport.Enabled = false;
            }

            DataGridViewRow _Row = null;
            DataGridViewTextBoxCell gridViewTextBoxCell = null;
            DataGridViewTextBoxCell gridViewTextBoxCell1 = null;

            // The four rows are added even when the file could not be read, so the grid always has
            // rows 0 to 3 for later index access. The first column shows the localized field name
            // and the second holds the chosen file column.
            _Row = new DataGridViewRow();
            gridViewTextBoxCell = new DataGridViewTextBoxCell();
            gridViewTextBoxCell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            gridViewTextBoxCell.Style.BackColor = SystemColors.Control;
            _Row.Cells.Add(gridViewTextBoxCell);
            gridViewTextBoxCell1 = new DataGridViewTextBoxCell();
            _Row.Cells.Add(gridViewTextBoxCell1);
            this.dgvColumnMapping.Rows.Add(_Row);

            _Row = new DataGridViewRow();
            gridViewTextBoxCell = new DataGridViewTextBoxCell();
            gridViewTextBoxCell.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            gridViewTextBoxCell.Style.BackColor = SystemColors.Control;
            _Row.Cells.Add(gridViewTextBoxCell);
            gridViewTextBoxCell1 = new DataGridViewTextBoxCell();
            _Row.Cells.Add(gridViewTextBoxCell1);
            this.dgvColumnMapping.Rows.Add(_Row);

            _Row = new DataGridViewRow();
            gridViewTextBoxCell = new DataGridViewTextBoxCell();
            gridViewTextBoxCell.Value = CLocale.GetTextByName("PRICE", "Price");
            gridViewTextBoxCell.Style.BackColor = SystemColors.Control;
            _Row.Cells.Add(gridViewTextBoxCell);
            gridViewTextBoxCell1 = new DataGridViewTextBoxCell();
            _Row.Cells.Add(gridViewTextBoxCell1);
            this.dgvColumnMapping.Rows.Add(_Row);

            _Row = new DataGridViewRow();
            gridViewTextBoxCell = new DataGridViewTextBoxCell();
            gridViewTextBoxCell.Value = CLocale.GetTextByName("QUANTITY", "Quantity");
            gridViewTextBoxCell.Style.BackColor = SystemColors.Control;
            _Row.Cells.Add(gridViewTextBoxCell);
            gridViewTextBoxCell1 = new DataGridViewTextBoxCell();
            _Row.Cells.Add(gridViewTextBoxCell1);
            this.dgvColumnMapping.Rows.Add(_Row);

            // The tokens come from splitting on every comma, with no handling of quoted values.
            if (!string.IsNullOrWhiteSpace(m_Line1))
            {
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
            }
        }

        /// <summary>
        /// Gives row i the token at position i and a Tag of i + 1 by default. With a first line
        /// "A,B,C", the Price row gets "C" and Tag 3, while Quantity gets an empty value and Tag 0.
        /// It then refills the combo so that index 0 is a blank entry and token i sits at index i +
        /// 1, which keeps a cell's Tag equal to its combo index.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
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

            m_ExternalColumns.Items.Clear();
            m_ExternalColumns.Items.Add(new CListBoxInt32Item
            {
                Text = "",
                Value = 0
            });
            for (int i = 0; i < tokens.Length; i++)
            {
                m_ExternalColumns.Items.Add(new CListBoxInt32Item
                {
                    Text = tokens[i],
                    Value = i + 1
                });
            }
        }

        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the file-column cells of real rows open the combo; header clicks have
            // a row index of -1.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                Rectangle rect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                m_ExternalColumns.Size = new Size(rect.Width, rect.Height);
                m_ExternalColumns.Location = new Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                // The target cell is kept in the combo's Tag so the change handler knows which
                // mapping to update.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The cell's Tag is also the combo index, so the current mapping is preselected;
                // only a non-negative result is applied.
                int selectedIndex = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;

                if (selectedIndex >= 0)
                    m_ExternalColumns.SelectedIndex = selectedIndex;

                // Setting SelectedIndex can raise SelectedIndexChanged, whose handler hides the
                // combo, so it is made visible again here.
                m_ExternalColumns.Visible = true;
            }
        }

        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the blank first entry writes an empty text and Tag 0, which btnImport_Click
            // later reads as unmapped.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item) m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The keys are the grid rows (code, name, price, quantity). The values are zero-based
            // file columns: a Tag of 3 becomes index 2, and a Tag of 0 becomes -1 for an unmapped
            // field.
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            colMap[0] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[1] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[2] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[3] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;

            // Item Name is the only required mapping; code, price and quantity may stay at -1.
            if (colMap[1] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }

            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;
            // One log file per day under the application's Logs folder; each import appends a
            // banner before its entries.
            string errLogFile = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));
            File.AppendAllText(errLogFile, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(errLogFile, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(errLogFile, "*******************************************************************************************" + Environment.NewLine);

            string line = string.Empty;
            CImportPurchaseOrderItemsViewModel vmPurchaseOrderItemImport = null;
            VMItem _Item = null;
            List<VMItem> itemsList = new List<VMItem>();
            string lookupKeyItemCodeOrName = string.Empty;

            // The file is read on a background task. Per-line results are passed to the UI thread
            // only through WaitDialog updates, and the dialog is hidden through
            // CUtility.InvokeUIMethod.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    using (FileStream fs = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            int lineNo = 0;
                            // Reading continues until ReadLine returns null. That final null
                            // passes the blank-line check below and ends the loop at the while
                            // test.
                            do
                            {
                                try
                                {
                                    // lineNo counts every physical line, blank ones included, so
                                    // the header skip always applies to the file's first line.
                                    lineNo++;
                                    line = sr.ReadLine();
                                }
                                catch
                                {
                                    throw;
                                }

                                if (lineNo == 1 && skipFirstRow == true)
                                    continue;

                                if (string.IsNullOrWhiteSpace(line))
                                    continue;

                                // Each line is parsed with the column map. Lines the view model
                                // marks invalid are logged with its FailReason and skipped, so one
                                // bad line does not stop the import.
                                vmPurchaseOrderItemImport = new CImportPurchaseOrderItemsViewModel().ToItemImportViewModel(line, ',', colMap);

                                if (vmPurchaseOrderItemImport.IsValid == false)
                                {
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.error, string.Format("Failed to import line : {0}. Failed Reason : {1}",
                                        line, vmPurchaseOrderItemImport.FailReason));
                                    continue;
                                }

                                WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."),
                                    vmPurchaseOrderItemImport.ItemName));
                                _Item = null;
                                // The item code is tried first, against the by-code cache and then
                                // the by-name cache. If nothing matches, the item name is tried
                                // the same way below.
                                lookupKeyItemCodeOrName = (vmPurchaseOrderItemImport.ItemCode ?? "").Trim();

                                if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName))
                                {
                                    if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                    else if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
                                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                }

                                if (_Item == null)
                                {
                                    lookupKeyItemCodeOrName = (vmPurchaseOrderItemImport.ItemName ?? "").Trim();

                                    if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName))
                                    {
                                        if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                        else if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
                                            _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                    }
                                }

                                if (_Item != null)
                                {
                                    // Price and quantity are written onto the cached item object
                                    // itself, with 0 as the fallback for unparsable values.
                                    _Item.PurchasePricePerUnit = CTypeHelper.ToDecimal(vmPurchaseOrderItemImport.ItemPrice, 0).Value;
                                    _Item.PurchasedQuantity = CTypeHelper.ToDecimal(vmPurchaseOrderItemImport.Quantity, 0).Value;

                                    // Non-positive quantities are dropped unless
                                    // IncludeItemsWithZeroQuantity is set; the item's fields have
                                    // already been updated at this point.
                                    if ((_Item.PurchasedQuantity <= 0M) && (IncludeItemsWithZeroQuantity == false))
                                        continue;

                                    itemsList.Add(_Item);
                                }
                                else
                                {
                                    // A line with no matching cached item is only logged, not
                                    // added.
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.error, string.Format("Item not found : {0}", line));
                                }
                            } while (line != null);
                        }
                    }

                    // Refreshes the item and product caches for the current language once the
                    // whole file has been read.
                    CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);

                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
            CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // The total purchase cost is the sum of price times quantity. For example, 3 at 10
            // plus 2 at 5 gives 40.
            if (itemsList?.Count > 0)
            {
                decimal dueAmount = 0m;

                foreach (VMItem item in itemsList)
                {
                    dueAmount += (item.PurchasePricePerUnit * item.PurchasedQuantity);
                }

                VMPaymentInfo pymtInfo = null;

                // The payment dialog is shown only for a positive total. A zero total imports with
                // a null payment.
                if ((dueAmount > 0M))
                {
                    // The payment is fixed to a cash payment of the exact due amount to the
                    // owner's capital account, with no change to the paid amount and no zero
                    // payment allowed.
                    using (PaymentReceiptDialogSmall frmPaymnt = new PaymentReceiptDialogSmall())
                    {
                        frmPaymnt.PaymentReceiptMode = enPaymentReceiptMode.payment;
                        frmPaymnt.AllowedPaymentTypes = enAllowedPaymentMode.cash;
                        frmPaymnt.SelectedPaymentMode = Common.enPaymentMode.cash;
                        frmPaymnt.AllowZeroPaidAmount = false;
                        frmPaymnt.AllowChangingPaidAmount = false;

                        frmPaymnt.PaymentInfo.PaidToOrReceiptFromId = POSConstants.ACCOUNT_Owners_Capital.AccountIdPK;
                        frmPaymnt.PaymentInfo.PaidToOrReceiptFromName = CLocale.GetTextByName("OWNER", "Owner");
                        frmPaymnt.PaymentInfo.DueAmount = dueAmount;
                        frmPaymnt.PaymentInfo.SettledAmount = dueAmount;
                        frmPaymnt.PaymentInfo.BalAmount = 0.0m;
                        frmPaymnt.PaymentInfo.StartEndOfDayId = string.Empty;

                        // If the payment is not confirmed, the method returns without calling
                        // ImportStock and without setting DialogResult, so this dialog stays open.
                        if (frmPaymnt.ShowDialog(this) != DialogResult.OK)
                            return;

                        pymtInfo = frmPaymnt.PaymentInfo;
                    }
                }

                CClientContext.Current.LinkedPOS.ImportStock(itemsList, pymtInfo);
            }

            // OK is set whether or not any items were found to import.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

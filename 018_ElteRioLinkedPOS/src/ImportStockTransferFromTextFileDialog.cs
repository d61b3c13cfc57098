/*
 * Lets the user map columns of a delimited text file to item code, item name and quantity, then
 * imports the file as a list of stock transfer or stock return items. On load the dialog reads the
 * file's first line and fills a three-row mapping grid; a floating combo box over the grid's
 * second column lets each row pick a column from that line. Each mapping cell's Tag holds a
 * 1-based column choice, with 0 meaning unmapped. On Import, a background task parses every line
 * with the chosen separator and looks items up in the client cache by code, then by name. The task
 * fills the found and not-found lists that the caller reads back through the public properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class ImportStockTransferFromTextFileDialog : ElteRio.Windows.ThemedForm
    {
        #region View Model's Property Points Table
        /// <summary>
        /// These three values are keys into the column map built on Import, and they also match the
        /// grid row order created on Load: code at row 0, name at row 1, quantity at row 2.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_QTY = 2;
        #endregion

        #region Properties
        public string SelectedSourceType
        {
            get { return m_SelectedSourceType; }
            set { this.m_SelectedSourceType = value; }
        }

        /// <summary>
        /// Must be set before the dialog loads, because Load opens this path to read the first line
        /// and Import opens it again to read every line.
        /// </summary>
        public string SelectedFileName
        {
            get { return m_SelectedFileName; }
            set { this.m_SelectedFileName = value; }
        }

        /// <summary>
        /// When true, a line's trimmed item code is looked up in the cache's sellable-items-by-code
        /// table before any name lookup.
        /// </summary>
        public bool FindItemByItemCode
        {
            get { return m_FindItemByItemCode; }
            set { this.m_FindItemByItemCode = value; }
        }

        /// <summary>
        /// When true, the trimmed item name is looked up only if the code lookup did not already
        /// find an item.
        /// </summary>
        public bool FindItemByItemName
        {
            get { return m_FindItemByItemName; }
            set { this.m_FindItemByItemName = value; }
        }

        /// <summary>
        /// When false, found items whose parsed quantity is zero or negative are dropped;
        /// quantities that do not parse fall back to zero and are dropped too.
        /// </summary>
        public bool IncludeItemsWithZeroQuantity
        {
            get { return m_IncludeItemsWithZeroQuantity; }
            set { this.m_IncludeItemsWithZeroQuantity = value; }
        }

        /// <summary>
        /// Receives a separate VMItem for each matched line, carrying that line's quantity; the
        /// import task appends to this list.
        /// </summary>
        public List<ElteRio.LinkedPOS.IntegrationKit.VMItem> _ItemsList
        {
            get { return m_ItemsList; }
            set { this.m_ItemsList = value; }
        }

        /// <summary>
        /// Has no setter; the import task adds each valid line whose item was not found by either
        /// enabled lookup.
        /// </summary>
        public List<ElteRio.LinkedPOS.IntegrationKit.CImportStockTransferViewModel> ItemsNotFound
        {
            get { return m_ItemsNotFound; }
        }

        /// <summary>
        /// Must be set before Load, which reads it to choose the title, the heading and the label
        /// of the quantity row.
        /// </summary>
        public bool StockReturn
        {
            get { return m_StockReturn; }
            set { m_StockReturn = value; }
        }

        private string m_SelectedSourceType = "";
        private string m_SelectedFileName = "";
        private bool m_FindItemByItemCode = false;
        private bool m_FindItemByItemName = false;
        private bool m_IncludeItemsWithZeroQuantity = false;
        private List<ElteRio.LinkedPOS.IntegrationKit.VMItem> m_ItemsList = new List<ElteRio.LinkedPOS.IntegrationKit.VMItem>();
        private List<ElteRio.LinkedPOS.IntegrationKit.CImportStockTransferViewModel> m_ItemsNotFound = new List<ElteRio.LinkedPOS.IntegrationKit.CImportStockTransferViewModel>();
        private bool m_StockReturn = false;
        #endregion

        #region Data Members
        /// <summary>
        /// Used by the import task to split each line; it changes only when the separator box holds
        /// one character or the word "Tab".
        /// </summary>
        private char m_Separator = ',';
        /// <summary>
        /// Holds the tokens of the first line under the current separator; it is reassigned on each
        /// split.
        /// </summary>
        private string[] m_Line1Tokens = null;
        /// <summary>
        /// Is null when reading failed or the file had no lines, which keeps later separator
        /// changes from splitting it.
        /// </summary>
        private string m_Line1 = "";
        /// <summary>
        /// Is shared by all three mapping rows; its Tag points at the grid cell it is editing at
        /// the moment.
        /// </summary>
        private ComboBox m_ExternalColumns;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnImport;
        private ElteRio.Windows.PanelEx pnlClientArea;
        private ElteRio.Windows.CheckBoxEx cbFirstRowContainsColumnHeaders;
        private ElteRio.Windows.PanelEx pnlGridWrapper;
        private DataGridView dgvColumnMapping;
        private DataGridViewTextBoxColumn ItemColumns;
        private DataGridViewTextBoxColumn ExternlaColumns;
        private ElteRio.Windows.Separator separator1;
        private Label lblValueSeparator;
        private TextBox txtValueSeparator;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tableLayoutPanel1;
        private ElteRio.Windows.TableLayoutPanelEx tblFieldSeparator;
        #endregion

        #region Constructors
        /// <summary>
        /// Locale layout is applied before the designer controls are built. The combo box goes into
        /// the grid's own Controls so that its Location uses grid coordinates, the same coordinates
        /// that GetCellDisplayRectangle returns in the cell-click handler.
        /// </summary>
        public ImportStockTransferFromTextFileDialog()
        {
            ElteRio.Common.CLocale.SetLayout(this);

            InitializeComponent();

            m_ExternalColumns = new ComboBox()
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false
            };

            this.dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += this.ExternalColumns_SelectedIndexChanged;

            // The label's designer text serves as the lookup key, and "Field Separator" is the
            // fallback text.
            this.lblValueSeparator.Text = ElteRio.Common.CLocale.GetTextByName(this.lblValueSeparator.Text, "Field Separator");
        }

        #endregion

        /// <summary>
        /// Order matters here: the first line is read, the three fixed rows are added, and only
        /// then are the mapping cells filled, because PreparingColoumnsMapping writes into Rows[0]
        /// through Rows[2].
        /// </summary>
        private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            if (base.DesignMode) return;

            if (StockReturn)
            {
                this.Text = ElteRio.Common.CLocale.GetTextByName("STOCK_RETURN", "Stock Return");
                this.lblHeading.Text = ElteRio.Common.CLocale.GetTextByName("STOCK_RETURN", "Stock Return");
            }

            #region Read Input File
            try
            {
                // This opens the file only to get the first line, which feeds the column choices;
                // the full read happens later on Import.
                using (var inputStream = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (var reader = new StreamReader(inputStream))
                    {
                        m_Line1 = reader.ReadLine();
                    }
                }
            }
            catch
            {
                // A failed open or read is handled just like an empty file: the check below shows
                // the read error and Import stays disabled.
                m_Line1 = null;
                this.btnImport.Enabled = false;
            }

            // ReadLine returns null for a file with no lines, so an empty file also ends up here.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."), null);
                this.btnImport.Enabled = false;
            }

            #endregion

            #region Preparing data grid cell

            DataGridViewRow row = null;
            DataGridViewTextBoxCell cell = null;

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = ElteRio.Common.CLocale.GetTextByName("ITEM_CODE", "Item Code");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            this.dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = ElteRio.Common.CLocale.GetTextByName("ITEM_NAME", "Item Name");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            this.dgvColumnMapping.Rows.Add(row);

            // This third row is the quantity mapping, and its label depends on StockReturn.
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            if (StockReturn)
            {
                cell.Value = ElteRio.Common.CLocale.GetTextByName("RETURN_QUANTITY", "Return Quantity");
            }
            else
            {
                cell.Value = ElteRio.Common.CLocale.GetTextByName("TRANSFER_QUANTITY", "Transfer Quantity");
            }
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            row.Cells.Add(cell);
            this.dgvColumnMapping.Rows.Add(row);

            #endregion

            if(!string.IsNullOrWhiteSpace(m_Line1))
            {
                // The first split always uses a comma, which matches the separator box's designer
                // default of ",". Another separator takes effect only when the box's text changes.
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { ',' }));
            }
        }

        /// <summary>
        /// One character is used as the separator, for example ';'. The text "Tab" (any case, which
        /// MaxLength 3 allows) selects '\t'. Empty text disables Import. Any other two- or
        /// three-character text treats the whole first line as one column and leaves both
        /// m_Separator and the Import button as they were.
        /// </summary>
        private void txtValueSeparator_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtValueSeparator.Text) || m_Line1 == null)
            {
                this.btnImport.Enabled = false;
            }
            else if(this.txtValueSeparator.Text.Length == 1)
            {
                m_Separator = this.txtValueSeparator.Text[0];
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { this.txtValueSeparator.Text[0] }));
                this.btnImport.Enabled = true;
            }
            else if(string.Compare(this.txtValueSeparator.Text, "Tab", true) == 0)
            {
                m_Separator = '\t';
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { '\t' }));
                this.btnImport.Enabled = true;
            }
            else
            {
                PreparingColoumnsMapping(m_Line1Tokens = new string[1] { m_Line1 });
            }
        }

        /// <summary>
        /// Every separator change resets the mapping to the default of the first three tokens in
        /// order. For tokens ["A","B","C","D"] the rows show A, B, C with Tags 1, 2, 3, and the
        /// combo lists "", A, B, C, D with values 0 through 4. A line with only two tokens leaves
        /// the quantity row empty with Tag 0.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            this.dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            this.dgvColumnMapping.Rows[0].Cells[1].Tag = tokens != null && tokens.Length > 0 ? 1 : 0;
            this.dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            this.dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;
            this.dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            this.dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;
            
            // Index 0 is the blank unmapped entry, so each combo index equals the 1-based column
            // number stored in the cell Tags.
            m_ExternalColumns.Items.Clear();
            m_ExternalColumns.Items.Add(new Windows.CListBoxInt32Item()
            {
                Text = "",
                Value = 0
            });

            for (int i = 0; i < tokens.Length; i++)
            {
                m_ExternalColumns.Items.Add(new Windows.CListBoxInt32Item()
                {
                    Text = tokens[i],
                    Value = i + 1
                });
            }
        }

        /// <summary>
        /// Clicks on the header row (RowIndex -1) and on the label column are ignored. The combo
        /// box is moved and resized over the clicked cell and preselects that cell's stored choice.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // For External Columns Combox Box
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                var rect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new Size(rect.Width, rect.Height);
                m_ExternalColumns.Location = new Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The cell Tag is the combo index to select, with -1 passed as the fallback; a
                // negative result leaves the current selection untouched.
                int selectedIndex = ElteRio.Common.CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (selectedIndex >= 0)
                {
                    m_ExternalColumns.SelectedIndex = selectedIndex;
                }

                // Setting SelectedIndex above can raise SelectedIndexChanged, whose handler hides
                // the combo box, so it is shown again here.
                m_ExternalColumns.Visible = true;
            }
        }
        /// <summary>
        /// This writes the chosen column's text into the cell the combo box was opened for and
        /// stores its index as that cell's Tag. That Tag is what Import later turns into a 0-based
        /// column; picking the blank entry stores 0, which means unmapped.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((Windows.CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Import reads the mapping, writes a start banner to a daily log file, then parses the
        /// file on a thread-pool task, and shows the wait dialog once the task is started.
        /// Afterwards it lists any not-found items and closes the dialog with OK.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            var colMap = new Dictionary<int, int>();
            // The Tag minus one gives a 0-based column: Tag 1 becomes column 0, and an unmapped
            // Tag 0 becomes -1.
            colMap[ROW_INDEX_ITEM_CODE] = ElteRio.Common.CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_NAME] = ElteRio.Common.CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_QTY] = ElteRio.Common.CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;

            // Only the item name mapping is required; the code and quantity columns may stay
            // unmapped.
            if (colMap[ROW_INDEX_ITEM_NAME] < 0)
            {
                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."), null);
                return;
            }

            bool skipFirstRow = this.cbFirstRowContainsColumnHeaders.Checked;
            // The log file name carries the current day in dd-MM-yyyy form, so every import made
            // on the same day appends to one file.
            var logFileName = Path.Combine(ElteRio.Common.CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));
            
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            
            // These locals are captured by the task lambda and reused for each line instead of
            // being declared inside the loop.
            var line = string.Empty;
            LinkedPOS.IntegrationKit.CImportStockTransferViewModel vmStockTransferItemImport = null;
            LinkedPOS.IntegrationKit.VMItem _Item = null, _CopyOfItem = null;
            string lookupKeyItemCodeOrName = string.Empty;

            Task.Run(() =>
            {
                try
                {
                    ElteRio.Common.CLoggingHelper.INSTANCE.Write("Starting to import file [" + this.SelectedFileName + "]. FindItemByItemCode=" + this.FindItemByItemCode + ", FindItemByItemName=" + this.FindItemByItemName + ", IncludeItemsWithZeroQuantity=" + this.IncludeItemsWithZeroQuantity);
                    
                    // FileShare.Read is used here, unlike Load's FileShare.None, so other readers
                    // may open the file while the import is running.
                    using (var inputStream = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (var reader = new StreamReader(inputStream))
                        {
                            int row = 0;
                            // This loop runs once more after the last line, when ReadLine returns
                            // null. That null line fails the whitespace check and is not
                            // processed, and the loop then ends.
                            do
                            {
                                try
                                {
                                    row++;
                                    line = reader.ReadLine();
                                }
                                catch
                                {
                                    // A read failure ends the import through the outer catch.
                                    throw;
                                }

                                // The file is copied through CImportHelper when the first row is
                                // read, even when that row is a header that gets skipped.
                                if (row == 1)
                                {
                                    CImportHelper.CopyFileToImports(this.SelectedFileName);

                                    if (skipFirstRow == true)
                                    {
                                        continue;
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(line))
                                {
                                    ElteRio.Common.CLoggingHelper.INSTANCE.Write(line);
                                    // The line is parsed into a new view model using the chosen
                                    // separator and the 0-based column map; lines it marks invalid
                                    // are logged with their reason and skipped.
                                    vmStockTransferItemImport = CAppExtensionMethods.ToStockTransferImportViewModel(new LinkedPOS.IntegrationKit.CImportStockTransferViewModel(), line, m_Separator, colMap);

                                    if (vmStockTransferItemImport.IsValid == false)
                                    {
                                        ElteRio.Common.CLoggingHelper.INSTANCE.Write(ElteRio.Common.CLoggingHelper.enLogEntryType.Error, "Failed to import line : " + string.Format("{0}. Failed Reason : {1}", line, vmStockTransferItemImport.FailReason));
                                        continue;
                                    }

                                    Windows.WaitDialog.UpdateWaitDialogMessage(string.Format(ElteRio.Common.CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmStockTransferItemImport.ItemName));
                                    _Item = null;
                                    // The trimmed code is tried first and then the trimmed name.
                                    // If neither matches, _Item stays null, so the line is listed
                                    // as not found.
                                    lookupKeyItemCodeOrName = (vmStockTransferItemImport.ItemCode ?? "").Trim();

                                    // Code lookup runs only when both the trimmed code is
                                    // non-blank and FindItemByItemCode is set.
                                    if(!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName))
                                    {
                                        if (this.FindItemByItemCode == true && ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                        {
                                            _Item = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                            ElteRio.Common.CLoggingHelper.INSTANCE.Write("Found ItemId=" + _Item.ItemIdPK + ", ItemCode=" + _Item.ItemCode + ", ItemName=" + _Item.ItemName + " against ItemCode=" + lookupKeyItemCodeOrName);
                                        }
                                    }

                                    lookupKeyItemCodeOrName = (vmStockTransferItemImport.ItemName ?? "").Trim();

                                    if (_Item == null && !string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName))
                                    {
                                        if (this.FindItemByItemName == true && ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
                                        {
                                            _Item = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                            ElteRio.Common.CLoggingHelper.INSTANCE.Write("Found ItemId=" + _Item.ItemIdPK + ", ItemCode=" + _Item.ItemCode + ", ItemName=" + _Item.ItemName + " against ItemName=" + lookupKeyItemCodeOrName);
                                        }
                                    }

                                    if (_Item != null)
                                    {
                                        // The cached item's values are injected into a new VMItem
                                        // before the quantity is set. Two lines that match the
                                        // same item therefore give two separate list entries.
                                        _CopyOfItem = ElteRio.Common.CValueIjector.InjectFrom<LinkedPOS.IntegrationKit.VMItem>(new LinkedPOS.IntegrationKit.VMItem(), _Item);
                                        _CopyOfItem.Quantity = ElteRio.Common.CTypeHelper.ToDecimal(vmStockTransferItemImport.Quantity, decimal.Zero).Value;

                                        // For example, a quantity of "0" or "-2" is skipped here
                                        // unless IncludeItemsWithZeroQuantity is true.
                                        if (_CopyOfItem.Quantity <= decimal.Zero && this.IncludeItemsWithZeroQuantity == false)
                                        {
                                            continue;
                                        }

                                        m_ItemsList.Add(_CopyOfItem);
                                    }
                                    else
                                    {
                                        this.m_ItemsNotFound.Add(vmStockTransferItemImport);
                                        ElteRio.Common.CLoggingHelper.INSTANCE.Write(ElteRio.Common.CLoggingHelper.enLogEntryType.Error, string.Format("Item not found : {0}", line));
                                    }
                                }
                            } while (line != null);
                        }
                    }

                    // The items and products cache is refreshed for the current language once
                    // every line has been read.
                    ElteRio.LinkedPOS.AppContext.CAppCache.INSTANCE.RefreshItemsAndProductsCache(IntegrationKit.CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);
                    // The wait dialog is closed on the UI thread here, and the finally block below
                    // closes it again, so it is closed whether or not the import threw.
                    ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        Windows.WaitDialog.HideWaitDialog();
                    });
                }
                catch(Exception exp)
                {
                    ElteRio.Common.CLoggingHelper.INSTANCE.Write(exp);
                    // Any exception from opening or reading the file ends the whole import: it is
                    // logged, and the error message is marshalled to the UI thread.
                    ElteRio.Common.CUtility.InvokeUIMethod(this, () =>
                    {
                        Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."), null);
                    });
                }
                finally
                {
                    ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        Windows.WaitDialog.HideWaitDialog();
                    });
                }
            });

            Windows.WaitDialog.ShowWaitDialog(ElteRio.Common.CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), ElteRio.Common.CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // The not-found entries are shown as a text report, one "code, name" line per item,
            // with a null code or name shown as empty.
            if (m_ItemsNotFound.Count > 0)
            {
                var sbr = new StringBuilder();
                for (int i = 0; i < m_ItemsNotFound.Count; i++)
                {
                    sbr.AppendFormat("Item not found : {0}, {1}", m_ItemsNotFound[i].ItemCode != null ? m_ItemsNotFound[i].ItemCode : "", m_ItemsNotFound[i].ItemName != null ? m_ItemsNotFound[i].ItemName : "");
                    sbr.AppendLine();
                }

                using (var viewDialog = new ViewLogDialog() { LogText = sbr.ToString() })
                {
                    viewDialog.ShowDialog();
                }

                sbr.Clear();
                sbr.Length = 0;
                sbr = null;
            }

            // DialogResult is set to OK whether or not any items were found, which closes the
            // modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the three table layout panels
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout: a heading, a mapping grid whose two columns are both read-only so
        /// that choices go only through the floating combo box, a header-row checkbox, a separator
        /// box limited to three characters, and the Import and Cancel buttons. It also wires up the
        /// Load, TextChanged, CellClick and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportStockTransferFromTextFileDialog));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tableLayoutPanel1 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnImport = new ElteRio.Windows.ButtonEx();
            this.pnlClientArea = new ElteRio.Windows.PanelEx();
            this.pnlGridWrapper = new ElteRio.Windows.PanelEx();
            this.dgvColumnMapping = new DataGridView();
            this.ItemColumns = new DataGridViewTextBoxColumn();
            this.ExternlaColumns = new DataGridViewTextBoxColumn();
            this.cbFirstRowContainsColumnHeaders = new ElteRio.Windows.CheckBoxEx();
            this.separator1 = new ElteRio.Windows.Separator();
            this.tblFieldSeparator = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblValueSeparator = new Label();
            this.txtValueSeparator = new TextBox();
            this.tblMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.pnlGridWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).BeginInit();
            this.tblFieldSeparator.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblMain.Controls.Add(this.pnlClientArea, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(548, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(548, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "STOCK_TRANSFER";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnImport, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 535);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(548, 40);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new Font("Tahoma", 9.5F);
            this.btnCancel.Location = new Point(277, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(119, 34);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.DisplayText = "";
            this.btnImport.Dock = DockStyle.Fill;
            this.btnImport.Font = new Font("Tahoma", 9.5F);
            this.btnImport.Location = new Point(152, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(119, 34);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "IMPORT";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // pnlClientArea
            // 
            this.pnlClientArea.Controls.Add(this.pnlGridWrapper);
            this.pnlClientArea.Controls.Add(this.cbFirstRowContainsColumnHeaders);
            this.pnlClientArea.Controls.Add(this.separator1);
            this.pnlClientArea.Controls.Add(this.tblFieldSeparator);
            this.pnlClientArea.Dock = DockStyle.Fill;
            this.pnlClientArea.Location = new Point(5, 35);
            this.pnlClientArea.Margin = new Padding(5);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new Padding(10);
            this.pnlClientArea.Size = new Size(538, 495);
            this.pnlClientArea.TabIndex = 2;
            // 
            // pnlGridWrapper
            // 
            this.pnlGridWrapper.Controls.Add(this.dgvColumnMapping);
            this.pnlGridWrapper.Dock = DockStyle.Fill;
            this.pnlGridWrapper.Location = new Point(15, 68);
            this.pnlGridWrapper.Name = "pnlGridWrapper";
            this.pnlGridWrapper.Size = new Size(508, 412);
            this.pnlGridWrapper.TabIndex = 1;
            // 
            // dgvColumnMapping
            // 
            this.dgvColumnMapping.AllowUserToAddRows = false;
            this.dgvColumnMapping.AllowUserToDeleteRows = false;
            this.dgvColumnMapping.AllowUserToResizeRows = false;
            this.dgvColumnMapping.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvColumnMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvColumnMapping.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnMapping.Columns.AddRange(new DataGridViewColumn[] {
            this.ItemColumns,
            this.ExternlaColumns});
            this.dgvColumnMapping.Dock = DockStyle.Fill;
            this.dgvColumnMapping.Location = new Point(6, 6);
            this.dgvColumnMapping.Name = "dgvColumnMapping";
            this.dgvColumnMapping.RowHeadersVisible = false;
            this.dgvColumnMapping.ScrollBars = ScrollBars.None;
            this.dgvColumnMapping.Size = new Size(496, 400);
            this.dgvColumnMapping.TabIndex = 2;
            this.dgvColumnMapping.CellClick += new DataGridViewCellEventHandler(this.dgvColumnMapping_CellClick);
            // 
            // ItemColumns
            // 
            this.ItemColumns.Frozen = true;
            this.ItemColumns.HeaderText = "Item Columns";
            this.ItemColumns.Name = "ItemColumns";
            this.ItemColumns.ReadOnly = true;
            this.ItemColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ItemColumns.Width = 225;
            // 
            // ExternlaColumns
            // 
            this.ExternlaColumns.HeaderText = "ExternlaColumns";
            this.ExternlaColumns.Name = "ExternlaColumns";
            this.ExternlaColumns.ReadOnly = true;
            this.ExternlaColumns.Resizable = DataGridViewTriState.True;
            this.ExternlaColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ExternlaColumns.Width = 267;
            // 
            // cbFirstRowContainsColumnHeaders
            // 
            this.cbFirstRowContainsColumnHeaders.AutoSize = true;
            this.cbFirstRowContainsColumnHeaders.Dock = DockStyle.Top;
            this.cbFirstRowContainsColumnHeaders.Location = new Point(15, 48);
            this.cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
            this.cbFirstRowContainsColumnHeaders.Size = new Size(508, 20);
            this.cbFirstRowContainsColumnHeaders.TabIndex = 0;
            this.cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
            this.cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(15, 45);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(1, 0, 1, 0);
            this.separator1.Size = new Size(508, 3);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // tblFieldSeparator
            // 
            this.tblFieldSeparator.ColumnCount = 2;
            this.tblFieldSeparator.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tblFieldSeparator.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblFieldSeparator.Controls.Add(this.lblValueSeparator, 0, 0);
            this.tblFieldSeparator.Controls.Add(this.txtValueSeparator, 1, 0);
            this.tblFieldSeparator.Dock = DockStyle.Top;
            this.tblFieldSeparator.Location = new Point(15, 15);
            this.tblFieldSeparator.Name = "tblFieldSeparator";
            this.tblFieldSeparator.RowCount = 1;
            this.tblFieldSeparator.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblFieldSeparator.Size = new Size(508, 30);
            this.tblFieldSeparator.TabIndex = 3;
            // 
            // lblValueSeparator
            // 
            this.lblValueSeparator.AutoSize = true;
            this.lblValueSeparator.Dock = DockStyle.Fill;
            this.lblValueSeparator.Location = new Point(3, 3);
            this.lblValueSeparator.Margin = new Padding(3);
            this.lblValueSeparator.Name = "lblValueSeparator";
            this.lblValueSeparator.Size = new Size(144, 24);
            this.lblValueSeparator.TabIndex = 0;
            this.lblValueSeparator.Text = "VALUE_SEPARATOR";
            this.lblValueSeparator.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtValueSeparator
            // 
            this.txtValueSeparator.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValueSeparator.Location = new Point(153, 3);
            this.txtValueSeparator.MaxLength = 3;
            this.txtValueSeparator.Name = "txtValueSeparator";
            this.txtValueSeparator.Size = new Size(68, 24);
            this.txtValueSeparator.TabIndex = 1;
            this.txtValueSeparator.Text = ",";
            this.txtValueSeparator.TextAlign = HorizontalAlignment.Center;
            this.txtValueSeparator.TextChanged += new EventHandler(this.txtValueSeparator_TextChanged);
            // 
            // ImportStockTransferFromTextFileDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(550, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 32);
            this.Name = "ImportStockTransferFromTextFileDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "STOCK_TRANSFER";
            this.Load += new EventHandler(this.ImportItemsFromCSVFileDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.pnlClientArea.PerformLayout();
            this.pnlGridWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).EndInit();
            this.tblFieldSeparator.ResumeLayout(false);
            this.tblFieldSeparator.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

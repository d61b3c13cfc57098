/*
 * A Windows Forms dialog that imports purchase-order lines from a delimited text file. On load it
 * reads the file's first line and fills a five-row grid that maps item code, name, price, quantity
 * and expiry to columns of that line; a floating combo box lets the user change each mapping, and
 * the separator box re-splits the line. Import then reads every line on a background task, parses
 * each one with the chosen separator and column map, and looks the item up in the sellable-items
 * cache by code and then by name. Matches go into `_ItemsList`, optionally merged by item id
 * through `_PurchaseOrderItemsCollection`, and unmatched lines go into `ItemsNotFound`.
 * `SelectedFileName` and the lookup flags must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// After the dialog closes with OK, its results are held in `_ItemsList`, `ItemsNotFound` and
    /// `_PurchaseOrderItemsCollection`.
    /// </summary>
    public class ImportPurchaseOrderItemsFromTextFileDialog : ThemedForm
    {
        #region Local Variables

        /// <summary>
        /// Container for designer-created components; `Dispose` disposes it.
        /// </summary>
        private IContainer components;

        private Heading1 lblHeading;
        private ButtonEx btnCancel;
        private ButtonEx btnImport;

        private PanelEx pnlClientArea;

        private CheckBoxEx cbFirstRowContainsColumnHeaders;
        private PanelEx pnlGridWrapper;
        private System.Windows.Forms.DataGridView dgvColumnMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternlaColumns;

        private Separator separator1;

        /// <summary>
        /// Row positions in `dgvColumnMapping`, in the order `Load` adds the rows. They are also
        /// the keys of the column map built in `btnImport_Click`, so all three must stay in step.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_PRICE = 2;
        public const int ROW_INDEX_ITEM_QTY = 3;
        public const int ROW_INDEX_ITEM_EXPIRY = 4;

        private string m_SelectedSourceType = "";
        /// <summary>
        /// Opened twice with `FileShare.None`: once in `Load` for the first line and again by
        /// Import for all lines. If another handle has the file open, the open fails.
        /// </summary>
        private string m_SelectedFileName = "";

        /// <summary>
        /// One combo box shared by all mapping cells. It is moved over whichever cell is clicked,
        /// and its `Tag` holds that cell so the selection handler knows where to write.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ExternalColumns;

        private System.Windows.Forms.Label lblValueSeparator;
        private System.Windows.Forms.TextBox txtValueSeparator;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tableLayoutPanel1;
        private TableLayoutPanelEx tblFieldSeparator;


        /// <summary>
        /// Matched items in file order. Import appends to it and never clears it, so a list passed
        /// in through `_ItemsList` keeps its earlier entries.
        /// </summary>
        private List<VMItem> m_ItemsList = new List<VMItem>();
        /// <summary>
        /// Lines that parsed as valid but matched no cached item. Lines that fail validation are
        /// logged only and never reach this list.
        /// </summary>
        private List<CImportPurchaseOrderItemsViewModel> m_ItemsNotFound = new List<CImportPurchaseOrderItemsViewModel>();

        /// <summary>
        /// Keyed by `ItemIdPK`, ignoring case. It is filled only when `MergeRepeatedItems` is set,
        /// and it holds the same objects as `m_ItemsList` so quantity merges show in both.
        /// </summary>
        Dictionary<string, VMItem> m_PurchaseOrderItemsCollection = new Dictionary<string, VMItem>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Lookup switches read by Import: the code lookup runs first, then the name lookup if the
        /// code found nothing. With both false, every valid line ends up in `ItemsNotFound`.
        /// </summary>
        bool m_FindItemByItemCode;
        bool m_FindItemByItemName;
        bool m_IncludeItemsWithZeroQuantity;
        bool m_MergeRepeatedItems;

        #endregion

        #region Constructor

        public ImportPurchaseOrderItemsFromTextFileDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();


            // Created in code rather than by the designer and hidden until a cell is clicked.
            // `DropDownList` limits the choice to the listed file columns.
            this.m_ExternalColumns = new System.Windows.Forms.ComboBox
                                         {
                                             DropDownStyle =
                                                 System.Windows.Forms.ComboBoxStyle.DropDownList,
                                                    Visible = false
                                         };

            // Added as a child of the grid, so the coordinates from `GetCellDisplayRectangle` can
            // be used directly as its `Location`.
            this.dgvColumnMapping.Controls.Add(this.m_ExternalColumns);
            this.m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;

            // Looked up using the label's designer text as the name.
            lblValueSeparator.Text = CLocale.GetTextByName(lblValueSeparator.Text, "Field Separator");
        }

        #endregion
        #region  Properties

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

        public bool FindItemByItemCode
        {
            get
            {
                return m_FindItemByItemCode;
            }
            set
            {
                m_FindItemByItemCode = value;
            }
        }
        public bool FindItemByItemName
        {
            get
            {
                return m_FindItemByItemName;
            }
            set
            {
                m_FindItemByItemName = value;
            }
        }
        public bool IncludeItemsWithZeroQuantity
        {
            get
            {
                return m_IncludeItemsWithZeroQuantity;
            }
            set
            {
                m_IncludeItemsWithZeroQuantity = value;
            }
        }
        public bool MergeRepeatedItems
        {
            get
            {
                return m_MergeRepeatedItems;
            }
            set
            {
                m_MergeRepeatedItems = value;
            }
        }

        /// <summary>
        /// Replacing the list changes where Import appends. The merge dictionary is separate and is
        /// not reset.
        /// </summary>
        public List<VMItem> _ItemsList
        {
            get
            {
               return m_ItemsList;
             }
            set
            {
                m_ItemsList = value;
            }
        }

        /// <summary>
        ///  List of Items Not Found.
        /// </summary>
        public List<CImportPurchaseOrderItemsViewModel> ItemsNotFound
        {
            get
            {
                return m_ItemsNotFound;
            }
        }

        /// <summary>
        /// Stays empty unless `MergeRepeatedItems` was set during Import.
        /// </summary>
        public Dictionary<string, VMItem> _PurchaseOrderItemsCollection
        {
            get
            {
                return m_PurchaseOrderItemsCollection;
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Separator used by Import. Its default ',' matches the separator box's designer text, and
        /// the box's `TextChanged` handler updates it.
        /// </summary>
        private char m_Separator = ',';
        /// <summary>
        /// The file's first line, used only for the mapping preview. It is null when the file could
        /// not be read, and the separator handler checks for that.
        /// </summary>
        private string m_Line1 = "";
        private string[] m_Line1Tokens;

        private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            // Skips opening the file when the form is hosted by the designer.
            if (DesignMode)
            {
                return;
            }

            try
            {
                // Only the first line is read here; Import reopens the file and starts from the
                // beginning.
                using (System.IO.FileStream fsIn = System.IO.File.Open(
                    this.SelectedFileName,
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read,
                    System.IO.FileShare.None))
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(fsIn))
                    {
                        m_Line1 = reader.ReadLine();
                    }
            }
            catch
            {
                // On any open or read error, clears the line and disables Import. The whitespace
                // check below then shows the error message.
                m_Line1 = null;
                this.btnImport.Enabled = false;
            }

            // A blank or whitespace first line counts as unreadable, even if later lines hold
            // data.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                this.btnImport.Enabled = false;
            }

            // Adds five rows in the order of the `ROW_INDEX_*` constants. Column 0 holds the
            // localized field label on a control-coloured background, and column 1 stays empty
            // until `PreparingColoumnsMapping` fills it.
            DataGridViewRow dgvrHeader = null;
            DataGridViewTextBoxCell dgvtbItemHeader = null,
                            dgvtbExternalHeader = null;
            dgvrHeader = new DataGridViewRow();

            dgvtbItemHeader = new DataGridViewTextBoxCell();
            dgvtbItemHeader.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            dgvtbItemHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            dgvrHeader.Cells.Add(dgvtbItemHeader);

            dgvtbExternalHeader = new DataGridViewTextBoxCell();
            dgvrHeader.Cells.Add(dgvtbExternalHeader);


            this.dgvColumnMapping.Rows.Add(dgvrHeader);

            dgvrHeader = new DataGridViewRow();

            dgvtbItemHeader = new DataGridViewTextBoxCell();
            dgvtbItemHeader.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            dgvtbItemHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            dgvrHeader.Cells.Add(dgvtbItemHeader);

            dgvtbExternalHeader = new DataGridViewTextBoxCell();
            dgvrHeader.Cells.Add(dgvtbExternalHeader);


            this.dgvColumnMapping.Rows.Add(dgvrHeader);

            dgvrHeader = new DataGridViewRow();

            dgvtbItemHeader = new DataGridViewTextBoxCell();
            dgvtbItemHeader.Value = CLocale.GetTextByName("PURCHASE_PRICE", "Purchase Price");
            dgvtbItemHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            dgvrHeader.Cells.Add(dgvtbItemHeader);

            dgvtbExternalHeader = new DataGridViewTextBoxCell();
            dgvrHeader.Cells.Add(dgvtbExternalHeader);


            this.dgvColumnMapping.Rows.Add(dgvrHeader);

            dgvrHeader = new DataGridViewRow();

            dgvtbItemHeader = new DataGridViewTextBoxCell();
            dgvtbItemHeader.Value = CLocale.GetTextByName("PURCHASED_QUANTITY", "Purchased Quantity");
            dgvtbItemHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            dgvrHeader.Cells.Add(dgvtbItemHeader);

            dgvtbExternalHeader = new DataGridViewTextBoxCell();
            dgvrHeader.Cells.Add(dgvtbExternalHeader);


            this.dgvColumnMapping.Rows.Add(dgvrHeader);


            dgvrHeader = new DataGridViewRow();

            dgvtbItemHeader = new DataGridViewTextBoxCell();
            dgvtbItemHeader.Value = CLocale.GetTextByName("EXPIRY", "Expiry");
            dgvtbItemHeader.Style.BackColor = System.Drawing.SystemColors.Control;
            dgvrHeader.Cells.Add(dgvtbItemHeader);

            dgvtbExternalHeader = new DataGridViewTextBoxCell();
            dgvrHeader.Cells.Add(dgvtbExternalHeader);


            this.dgvColumnMapping.Rows.Add(dgvrHeader);

            // The first split uses ',' to match the separator box's default. The designer attaches
            // `TextChanged` after setting that text, so the handler does not run for the default.
            if (!string.IsNullOrWhiteSpace(m_Line1))
            {
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
            }
        }
   

        /// <summary>
        /// Re-splits the first line whenever the separator text changes and rebuilds the mapping
        /// from the new tokens. Any mapping the user chose earlier is replaced by the defaults.
        /// </summary>
        private void txtValueSeparator_TextChanged(object sender, EventArgs e)
        {
            // An empty box disables Import until a separator is entered again.
            if (string.IsNullOrEmpty(this.txtValueSeparator.Text))
            {
                this.btnImport.Enabled = false;
                return;
            }
            // With no first line there is nothing to preview, and Import stays disabled from
            // `Load`.
            if (m_Line1 == null)
            {
                return;
            }
            else if (this.txtValueSeparator.Text.Length == 1)
            {

                // Any single character is taken as-is; for example, ';' splits "A;B;C" into three
                // tokens.
                this.m_Separator = this.txtValueSeparator.Text[0];

                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(this.txtValueSeparator.Text[0]));
                this.btnImport.Enabled = true;
                return;
            }
            // The box allows up to three characters, so the word "Tab" in any case selects the tab
            // character.
            if (string.Compare(this.txtValueSeparator.Text, "Tab", true) == 0)
            {
                this.m_Separator = '\t';
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split('\t'));
                this.btnImport.Enabled = true;
                return;
            }
            else
            {
                // Other multi-character text is not treated as a separator. The whole line becomes
                // one token, `m_Separator` keeps its previous value, and the Import button's state
                // is left as it was.
                this.m_Line1Tokens = new string[] { m_Line1 };
                PreparingColoumnsMapping(m_Line1Tokens);
            }
        }

        /// <summary>
        /// Maps row k to token k by default, storing the token text as the cell value and k+1 as
        /// its `Tag`. A `Tag` of 0 means unmapped. For example, "A;B;C" gives rows 0 to 2 the
        /// values A, B, C with `Tag`s 1, 2, 3, and rows 3 and 4 an empty value with `Tag` 0.
        /// Requires the five rows from `Load` to exist.
        /// </summary>
        void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            this.dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            // The early return guarantees at least one token, so row 0 always starts mapped to the
            // first column.
            this.dgvColumnMapping.Rows[0].Cells[1].Tag = tokens == null || tokens.Length == 0 ? 0 : 1;

            this.dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            this.dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;

            this.dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            this.dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;

            this.dgvColumnMapping.Rows[3].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
            this.dgvColumnMapping.Rows[3].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;

            this.dgvColumnMapping.Rows[4].Cells[1].Value = tokens != null && tokens.Length > 4 ? tokens[4] : "";
            this.dgvColumnMapping.Rows[4].Cells[1].Tag = tokens != null && tokens.Length > 4 ? 5 : 0;

            // Index 0 is a blank "none" entry with `Value` 0, and token i sits at index i+1 with
            // `Value` i+1. Combo index, item `Value` and cell `Tag` therefore all mean the same
            // column number.
            this.m_ExternalColumns.Items.Clear();
            this.m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = "", Value = 0 });
            for (int i = 0; i < tokens.Length; i++)
            {
                this.m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[i], Value = i + 1 });
            }
        }

        private void dgvColumnMapping_CellClick(object sender,
            DataGridViewCellEventArgs e)
        {
            // Reacts only to column 1. Row -1 is the column header and is ignored.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                System.Drawing.Rectangle rect = this.dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex,
                    e.RowIndex, true);

                // change the location of the external columns combobox
                // to the location of the clicked cell 
                this.m_ExternalColumns.Size = new System.Drawing.Size(rect.Width, rect.Height);
                this.m_ExternalColumns.Location = new System.Drawing.Point(rect.X, rect.Y);
                this.m_ExternalColumns.Visible = true;
                // Remembers which cell the combo box is editing, for
                // `ExternalColumns_SelectedIndexChanged`.
                this.m_ExternalColumns.Tag = this.dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The cell's `Tag` is the combo index to preselect; the -1 passed as fallback
                // skips the preselection.
                int selectedIndex = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (selectedIndex >= 0)
                {
                    this.m_ExternalColumns.SelectedIndex = selectedIndex;
                }
                // Setting `SelectedIndex` to a different value raises `SelectedIndexChanged`,
                // which hides the combo box, so it is shown again here to keep it open for the
                // user.
                this.m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Writes the chosen column's text and its index to the clicked cell. The index becomes the
        /// cell's Tag, keeping Tag equal to the combo index.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0, the blank entry, is a valid choice: it sets the cell's text to empty and
            // its `Tag` to 0, which unmaps the field.
            if (this.m_ExternalColumns.SelectedIndex >= 0 && this.m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)this.m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)this.m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)this.m_ExternalColumns.Tag).Tag = this.m_ExternalColumns.SelectedIndex;

                // Hides the combo box once a choice is made; the next cell click positions and
                // shows it again.
                this.m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Builds the column map, checks that Item Name is mapped, and then parses and matches
        /// every file line on a background task. Afterwards it shows any unmatched lines and closes
        /// the dialog with OK.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            // Converts each row's 1-based `Tag` to a 0-based token position, where -1 means
            // unmapped. For example, `Tag` 3 becomes 2, the third field of a split line, and `Tag`
            // 0 becomes -1.
            colMap[ROW_INDEX_ITEM_CODE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_NAME] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_PRICE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_QTY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_EXPIRY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[4].Cells[1].Tag, -1).Value - 1;
            // Item Name is the only mapping that is required; code, price, quantity and expiry may
            // stay unmapped.
            if (colMap[ROW_INDEX_ITEM_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }

            // Read on the UI thread before the task starts, and captured by the lambda below.
            bool skipFirstRow = this.cbFirstRowContainsColumnHeaders.Checked;

            // One log file per day in the application's Logs folder. `AppendAllText` creates the
            // file but not the folder.
            string logFilePath = System.IO.Path.Combine(CUtility.ApplicationDirectory.FullName,
                                                   "Logs",
                                                   string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

            System.IO.File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);
            System.IO.File.AppendAllText(logFilePath, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            System.IO.File.AppendAllText(logFilePath, "*******************************************************************************************" + Environment.NewLine);



            string line = string.Empty;
            CImportPurchaseOrderItemsViewModel vmPurchaseOrderItemImport = null;
            VMItem _Item = null;
            VMItem _CopyOfItem = null;
            string lookupKeyItemCodeOrName = string.Empty;

            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {

                    using (System.IO.FileStream fsIn = System.IO.File.Open(
                     this.SelectedFileName,
                     System.IO.FileMode.Open,
                     System.IO.FileAccess.Read,
                     System.IO.FileShare.None))
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(fsIn))
                        {
                            int lineIndex = 0;
                            // `continue` in a do-while jumps to the `while` test. At end of file
                            // `ReadLine` returns null, which the whitespace check skips, and the
                            // loop condition then ends it.
                            do
                            {
                                try
                                {
                                    lineIndex++;
                                    line = reader.ReadLine();
                                }
                                catch
                                {
                                    //should not really need this, but just in case..
                                    throw;
                                }

                                if (lineIndex == 1 && skipFirstRow)
                                {
                                    continue;
                                }

                                // Blank lines are skipped without being logged or reported.
                                if (string.IsNullOrWhiteSpace(line))
                                {
                                    continue;
                                }
                                // The line is split with `m_Separator` and fields are picked by
                                // the 0-based positions in `colMap`.
                                vmPurchaseOrderItemImport = new CImportPurchaseOrderItemsViewModel().ToItemImportViewModel(line, m_Separator, colMap);

                                // Invalid lines are written to the log with their fail reason and
                                // then dropped.
                                if (!vmPurchaseOrderItemImport.IsValid)
                                {
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR,
                                                                                      string.Format("Failed to import line : {0}. Failed Reason : {1}",
                                                                                          line, vmPurchaseOrderItemImport.FailReason));

                                    continue;

                                }


                                WaitDialog.UpdateWaitDialogMessage(
                                    string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."),
                                                    vmPurchaseOrderItemImport.ItemName));

                                //try Sellable Items
                                _Item = null;

                                // Keys are trimmed before lookup. A blank code, or
                                // `FindItemByItemCode` being off, goes straight to the name
                                // lookup.
                                lookupKeyItemCodeOrName = (vmPurchaseOrderItemImport.ItemCode ?? "").Trim();
                                if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) &&
                                    FindItemByItemCode &&
                                    CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(lookupKeyItemCodeOrName))
                                {
                                    _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[lookupKeyItemCodeOrName];
                                }

                                // Runs only when the code lookup found nothing.
                                if (_Item == null)
                                {
                                    lookupKeyItemCodeOrName = (vmPurchaseOrderItemImport.ItemName ?? "").Trim();
                                    if (!string.IsNullOrWhiteSpace(lookupKeyItemCodeOrName) &&
                                                FindItemByItemName &&
                                                CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(lookupKeyItemCodeOrName))
                                    {
                                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[lookupKeyItemCodeOrName];
                                    }

                                }

                                if (_Item != null)
                                {
                                    // Price and quantity are set on the object returned by
                                    // `InjectFrom` on a new `VMItem`, not on the entry held in the
                                    // cache.
                                    _CopyOfItem = new VMItem().InjectFrom(_Item);

                                    //Update Purchase Price
                                    _CopyOfItem.PurchasePricePerUnit = CTypeHelper.ToDecimal(vmPurchaseOrderItemImport.ItemPrice, 0m).Value;
                                    //Update Purchased Quantity
                                    _CopyOfItem.PurchasedQuantity = CTypeHelper.ToDecimal(vmPurchaseOrderItemImport.Quantity, 0m).Value;

                                    // Zero quantities are kept only when
                                    // `IncludeItemsWithZeroQuantity` is set. Negative quantities
                                    // fail the `> 0` test as well.
                                    if (_CopyOfItem.PurchasedQuantity > 0 || IncludeItemsWithZeroQuantity)
                                    {
                                        // When merging, the first line for an item id adds the
                                        // entry, and later lines add only their quantity. For
                                        // example, two lines with quantities 2 and 3 give one
                                        // entry with quantity 5 and the first line's price.
                                        if (MergeRepeatedItems)
                                        {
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
                                            // Without merging, every matching line becomes its own
                                            // entry, even for the same item.
                                            m_ItemsList.Add(_CopyOfItem);
                                        }
                                    }

                                }
                                else
                                {
                                    // Keeps the parsed line so the unmatched report can show its
                                    // code, name and quantity.
                                    this.m_ItemsNotFound.Add(vmPurchaseOrderItemImport);
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR,
                                                                      string.Format("Item not found : {0}", line));
                                }
                            } while (line != null);
                        }

                    // UI calls go through `InvokeUIMethod` because this code runs on a thread-pool
                    // thread.
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
                catch (Exception ex)
                {
                    // Any exception ends the whole import. Lines processed before it remain in the
                    // lists.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    // Hides the wait dialog on every path, including after an error.
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });
            // The wait dialog is shown after the task is started; the same localized text is
            // passed for both arguments.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                                CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));


            // Lists unmatched lines as "code,name,quantity", with null fields shown as empty text,
            // in a modal log viewer.
            if (m_ItemsNotFound.Count > 0)
            {
                System.Text.StringBuilder logText = new System.Text.StringBuilder();
                logText.AppendLine("Items not found...");
                for (int i = 0; i < m_ItemsNotFound.Count; i++)
                {
                    logText.AppendFormat("{0},{1},{2}", 
                        m_ItemsNotFound[i].ItemCode??"", 
                        m_ItemsNotFound[i].ItemName??"",
                        m_ItemsNotFound[i].Quantity??"");
                    logText.AppendLine();
                }

                using (ViewLogDialog dlg = new ViewLogDialog { LogText = logText.ToString() })
                {
                    dlg.ShowDialog();
                }

                logText.Clear();
                logText.Length = 0;
                logText = null;
            }


            // Setting `DialogResult` closes the modal dialog.
            this.DialogResult = DialogResult.OK;

        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel without reading the file.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components live in `components`; the shared combo box is a child of the
            // grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPurchaseOrderItemsFromTextFileDialog));
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tableLayoutPanel1 = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnImport = new ElteRio.Windows.ButtonEx();
            this.pnlClientArea = new ElteRio.Windows.PanelEx();
            this.pnlGridWrapper = new ElteRio.Windows.PanelEx();
            this.dgvColumnMapping = new System.Windows.Forms.DataGridView();
            this.ItemColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExternlaColumns = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbFirstRowContainsColumnHeaders = new ElteRio.Windows.CheckBoxEx();
            this.separator1 = new ElteRio.Windows.Separator();
            this.tblFieldSeparator = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblValueSeparator = new System.Windows.Forms.Label();
            this.txtValueSeparator = new System.Windows.Forms.TextBox();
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
            this.lblHeading.Text = "IMPORT_PURCHASE_ORDER_ITEMS";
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
            this.pnlClientArea.Controls.Add(this.separator1);
            this.pnlClientArea.Controls.Add(this.tblFieldSeparator);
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
            this.pnlGridWrapper.Location = new System.Drawing.Point(15, 68);
            this.pnlGridWrapper.Name = "pnlGridWrapper";
            this.pnlGridWrapper.Size = new System.Drawing.Size(508, 412);
            this.pnlGridWrapper.TabIndex = 1;
            // 
            // dgvColumnMapping
            // 
            this.dgvColumnMapping.AllowUserToAddRows = false;
            this.dgvColumnMapping.AllowUserToDeleteRows = false;
            this.dgvColumnMapping.AllowUserToResizeRows = false;
            this.dgvColumnMapping.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColumnMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvColumnMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemColumns,
            this.ExternlaColumns});
            this.dgvColumnMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvColumnMapping.Location = new System.Drawing.Point(6, 6);
            this.dgvColumnMapping.Name = "dgvColumnMapping";
            this.dgvColumnMapping.RowHeadersVisible = false;
            this.dgvColumnMapping.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvColumnMapping.Size = new System.Drawing.Size(496, 400);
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
            this.cbFirstRowContainsColumnHeaders.Location = new System.Drawing.Point(15, 48);
            this.cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
            this.cbFirstRowContainsColumnHeaders.Size = new System.Drawing.Size(508, 20);
            this.cbFirstRowContainsColumnHeaders.TabIndex = 0;
            this.cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
            this.cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(15, 45);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(508, 3);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // tblFieldSeparator
            // 
            this.tblFieldSeparator.ColumnCount = 2;
            this.tblFieldSeparator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tblFieldSeparator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFieldSeparator.Controls.Add(this.lblValueSeparator, 0, 0);
            this.tblFieldSeparator.Controls.Add(this.txtValueSeparator, 1, 0);
            this.tblFieldSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblFieldSeparator.Location = new System.Drawing.Point(15, 15);
            this.tblFieldSeparator.Name = "tblFieldSeparator";
            this.tblFieldSeparator.RowCount = 1;
            this.tblFieldSeparator.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFieldSeparator.Size = new System.Drawing.Size(508, 30);
            this.tblFieldSeparator.TabIndex = 3;
            // 
            // lblValueSeparator
            // 
            this.lblValueSeparator.AutoSize = true;
            this.lblValueSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValueSeparator.Location = new System.Drawing.Point(3, 3);
            this.lblValueSeparator.Margin = new System.Windows.Forms.Padding(3);
            this.lblValueSeparator.Name = "lblValueSeparator";
            this.lblValueSeparator.Size = new System.Drawing.Size(144, 24);
            this.lblValueSeparator.TabIndex = 0;
            this.lblValueSeparator.Text = "VALUE_SEPARATOR";
            this.lblValueSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValueSeparator
            // 
            this.txtValueSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueSeparator.Location = new System.Drawing.Point(153, 3);
            this.txtValueSeparator.MaxLength = 3;
            this.txtValueSeparator.Name = "txtValueSeparator";
            this.txtValueSeparator.Size = new System.Drawing.Size(68, 24);
            this.txtValueSeparator.TabIndex = 1;
            this.txtValueSeparator.Text = ",";
            this.txtValueSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValueSeparator.TextChanged += new System.EventHandler(this.txtValueSeparator_TextChanged);
            // 
            // ImportPurchaseOrderItemsFromTextFileDialog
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
            this.Name = "ImportPurchaseOrderItemsFromTextFileDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMPORT_PURCHASE_ORDER_ITEMS";
            this.Load += new System.EventHandler(this.ImportItemsFromCSVFileDialog_Load);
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

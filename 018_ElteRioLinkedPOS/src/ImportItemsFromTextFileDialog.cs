/*
 * Lets the user map the columns of a delimited text file onto seventeen item fields, then imports
 * the file's lines as items. On load, the first line of the file is read and split, and each grid
 * row is given a default mapping to the source column at the same position. Changing the separator
 * text re-splits that line and resets every mapping. Clicking a cell in the second grid column
 * places one shared drop-down over it, and the chosen entry's index is stored in that cell's Tag.
 * The import button turns those Tags into a field-to-column map and starts a background task that
 * reads the file line by line, imports each usable line and logs failed ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using System.IO;
using System.Drawing;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.AppContext;
using System.Threading.Tasks;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class ImportItemsFromTextFileDialog : ThemedForm
    {

        public String SelectedSourceType { get => m_SelectedSourceType; set => m_SelectedSourceType = value; }
        /// <summary>
        /// Set by the caller before the dialog is shown; the file is opened once in the Load
        /// handler to read its first line and again in the background import to read every line.
        /// </summary>
        public String SelectedFileName { get => m_SelectedFileName; set => m_SelectedFileName = value; }
        /// <summary>
        /// Copied onto each imported view model as its item type; this dialog never checks or
        /// changes the value.
        /// </summary>
        public Int32 SelectedItemsType { get => m_SelectedItemsType; set => m_SelectedItemsType = value; }
        private String m_SelectedSourceType = "";
        private String m_SelectedFileName = "";

        /// <summary>
        /// Grid row positions for each item field; they must match the order in which the Load
        /// handler adds rows, because the mapping code and the import map both address rows by
        /// these numbers and use them as the keys of the column map.
        /// </summary>
        public const Int32 ROW_INDEX_ITEM_CODE = 0;
        public const Int32 ROW_INDEX_ITEM_NAME = 1;
        public const Int32 ROW_INDEX_ITEM_UOM = 2;
        public const Int32 ROW_INDEX_ITEM_CATEGORY = 3;
        public const Int32 ROW_INDEX_ITEM_BRAND = 4;
        public const Int32 ROW_INDEX_ITEM_MFR = 5;
        public const Int32 ROW_INDEX_ITEM_PRICE = 6;
        public const Int32 ROW_INDEX_ITEM_DESCR = 7;
        public const Int32 ROW_INDEX_ITEM_TAGS = 8;
        public const Int32 ROW_INDEX_ITEM_MIN_QTY = 9;
        public const Int32 ROW_INDEX_ITEM_MAX_QTY = 10;
        public const Int32 ROW_INDEX_ITEM_REORDER = 11;
        public const Int32 ROW_INDEX_ITEM_EXP_DAYS = 12;
        public const Int32 ROW_INDEX_ITEM_COLOR = 13;
        public const Int32 ROW_INDEX_ITEM_SIZE = 14;
        public const Int32 ROW_INDEX_ITEM_SUB_CATEGORY = 15;
        public const Int32 ROW_INDEX_ITEM_COMMON_SKU = 16;

        /// <summary>
        /// Separator used by the import loop; it starts as a comma to match the text box default
        /// and changes only when the text box holds one character or the word Tab.
        /// </summary>
        private Char m_Separator = ',';
        /// <summary>
        /// First line of the source file, used only to preview columns; it is null when the file
        /// could not be opened or read, and the separator handler then stops early.
        /// </summary>
        private String m_Line1 = "";
        private Int32 m_SelectedItemsType = 0;
        private String[] m_Line1Tokens;
        /// <summary>
        /// A single combo box shared by every mapping row; its Tag holds the grid cell currently
        /// being edited, so a selection knows which cell to write back to.
        /// </summary>
        private ComboBox m_ExternalColumns;



        public ImportItemsFromTextFileDialog()
        {
            // Called before InitializeComponent, so the layout setting is in place before any
            // designer control is created.
            CLocale.SetLayout(this);

            InitializeComponent();
            m_ExternalColumns = new ComboBox()
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false
            };
            // Hosting the combo inside the grid's own Controls makes its Location relative to the
            // grid, the same space that GetCellDisplayRectangle reports in, so the overlay lines
            // up with the clicked cell.
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += new EventHandler(ExternalColumns_SelectedIndexChanged);

            // The designer text acts as the lookup key, with Field Separator as the fallback
            // label.
            lblValueSeparator.Text = CLocale.GetTextByName(lblValueSeparator.Text, "Field Separator");
        }

        private void ImportItemsFromTextFileDialog_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, because there is no file to read at design time.
            if (DesignMode)
                return;
            try
            {
                // Only the first line is read here, as a preview for choosing columns;
                // FileShare.None means the open fails if another process holds the file open for
                // writing.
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
                // Any open or read failure turns into a null line, which the whitespace check
                // below then reports as a read error.
                m_Line1 = null;
                btnImport.Enabled = false;
            }

            // An empty or whitespace-only first line counts as unreadable, so import is disabled,
            // but the grid rows are still built because other handlers index rows 0 to 16 without
            // checking.
            if(String.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."), null);
                btnImport.Enabled = false;
            }

            DataGridViewRow row = null;
            DataGridViewTextBoxCell cell = null;
            DataGridViewTextBoxCell cell2 = null;
            //Item Code
            row = new DataGridViewRow();
            // Each row follows one pattern: a first cell holding the localized field name on a
            // control-coloured background, and a second cell that stays empty until
            // PreparingColoumnsMapping fills in the mapped source column.
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //Item Name
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //UOM
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("UNIT_OF_MEASURE", "Unit Of Measure");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            //Category
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ITEM_CATEGORY", "Category");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            //Brand
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ITEM_BRAND", "Brand");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            //Manufacturer
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("MANUFACTURER", "Manufacturer");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            //price
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("SELLING_PRICE", "Selling Price");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            //description
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("DESCRIPTION", "Description");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //search Tags
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("SEARCH_TAGS", "Search Tags");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //min qty
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("MINIMUM_SELLING_QUANTITY", "Minimum Selling Quantity");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //max qty
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("MAXIMUM_SELLING_QUANTITY", "Maximum Selling Quantity");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //reorder level
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //exp date
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("WARNING_DAYS_BEFORE_EXPIRY", "Warning Days Before Expiry");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //color
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("COLOR", "Color");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //Size
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("SIZE", "Size");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //Sub Category
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("SUB_CATEGORY", "Sub Category");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            //common sku
            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("COL_COMMON_SKU", "Common SKU");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            // Splits on a comma because the separator box still holds its designer default here;
            // the designer sets that text before attaching TextChanged, so the handler did not run
            // for it.
            if(!String.IsNullOrWhiteSpace(m_Line1))
            {
               PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { ',' }));
            }
            

        }

        /// <summary>
        /// Re-splits the preview line whenever the separator changes. One character is used as is;
        /// the word Tab in any letter case means a tab character; any other text of two or three
        /// characters leaves the whole line as one column and keeps the previous separator.
        /// </summary>
        private void txtValueSeparator_TextChanged(object sender, EventArgs e)
        {
            // An empty box disables import; it is enabled again only once a one-character or Tab
            // separator is entered.
            if(String.IsNullOrEmpty(txtValueSeparator.Text))
            {
                btnImport.Enabled = false;
                return;
            }

            // With no preview line there is nothing to split, so import stays disabled from the
            // Load handler.
            if (m_Line1 == null)
                return;

            if(txtValueSeparator.Text.Length == 1)
            {
                m_Separator = txtValueSeparator.Text[0];
                // For example, with the separator ; and a first line A01;Soap;pcs, row 0 shows
                // A01, row 1 shows Soap, row 2 shows pcs, and rows 3 to 16 show nothing.
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { txtValueSeparator.Text[0] }));
                btnImport.Enabled = true;
                return;
            }

            if (String.Compare(txtValueSeparator.Text, "Tab", true)==0)
            {
                m_Separator = '\t';
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { '\t' }));
                btnImport.Enabled = true;
                return;
            }

            // The separator and the import button's state are left as they were, and the grid
            // shows the whole line as the only source column.
            PreparingColoumnsMapping(m_Line1Tokens = new String[] { m_Line1 });
        }

        /// <summary>
        /// Resets every row to the column at its own position and rebuilds the drop-down list from
        /// the tokens, so any choices made earlier are discarded.
        /// </summary>
        private void PreparingColoumnsMapping(String[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
                return;

            //Item Code
            dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            // The Tag holds the source column's 1-based position, or 0 for none, which is the same
            // number as the matching entry's index in the drop-down, where entry 0 is the blank
            // choice.
            dgvColumnMapping.Rows[0].Cells[1].Tag = tokens != null && tokens.Length > 0 ? 1 : 0;
            //Item Name
            dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;
            //UOM
            dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;
            //Item Category
            dgvColumnMapping.Rows[3].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
            dgvColumnMapping.Rows[3].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;
            //Brand
            dgvColumnMapping.Rows[4].Cells[1].Value = tokens != null && tokens.Length > 4 ? tokens[4] : "";
            dgvColumnMapping.Rows[4].Cells[1].Tag = tokens != null && tokens.Length > 4 ? 5 : 0;
            //manufacturer
            dgvColumnMapping.Rows[5].Cells[1].Value = tokens != null && tokens.Length > 5 ? tokens[5] : "";
            dgvColumnMapping.Rows[5].Cells[1].Tag = tokens != null && tokens.Length > 5 ? 6 : 0;
            //Price
            dgvColumnMapping.Rows[6].Cells[1].Value = tokens != null && tokens.Length > 6 ? tokens[6] : "";
            dgvColumnMapping.Rows[6].Cells[1].Tag = tokens != null && tokens.Length > 6 ? 7 : 0;
            //Description
            dgvColumnMapping.Rows[7].Cells[1].Value = tokens != null && tokens.Length > 7 ? tokens[7] : "";
            dgvColumnMapping.Rows[7].Cells[1].Tag = tokens != null && tokens.Length > 7 ? 8 : 0;
            //Search Tags
            dgvColumnMapping.Rows[8].Cells[1].Value = tokens != null && tokens.Length > 8 ? tokens[8] : "";
            dgvColumnMapping.Rows[8].Cells[1].Tag = tokens != null && tokens.Length > 8 ? 9 : 0;
            //Min Qty
            dgvColumnMapping.Rows[9].Cells[1].Value = tokens != null && tokens.Length > 9 ? tokens[9] : "";
            dgvColumnMapping.Rows[9].Cells[1].Tag = tokens != null && tokens.Length > 9 ? 10 : 0;
            //Max Qty
            dgvColumnMapping.Rows[10].Cells[1].Value = tokens != null && tokens.Length > 10 ? tokens[10] : "";
            dgvColumnMapping.Rows[10].Cells[1].Tag = tokens != null && tokens.Length > 10 ? 11 : 0;
            //ReOrder Level
            dgvColumnMapping.Rows[11].Cells[1].Value = tokens != null && tokens.Length > 11 ? tokens[11] : "";
            dgvColumnMapping.Rows[11].Cells[1].Tag = tokens != null && tokens.Length > 11 ? 12 : 0;
            //Warning Days Before expiry
            dgvColumnMapping.Rows[12].Cells[1].Value = tokens != null && tokens.Length > 12 ? tokens[12] : "";
            dgvColumnMapping.Rows[12].Cells[1].Tag = tokens != null && tokens.Length > 12 ? 13 : 0;
            //Color
            dgvColumnMapping.Rows[13].Cells[1].Value = tokens != null && tokens.Length > 13 ? tokens[13] : "";
            dgvColumnMapping.Rows[13].Cells[1].Tag = tokens != null && tokens.Length > 13 ? 14 : 0;
            //Size
            dgvColumnMapping.Rows[14].Cells[1].Value = tokens != null && tokens.Length > 14 ? tokens[14] : "";
            dgvColumnMapping.Rows[14].Cells[1].Tag = tokens != null && tokens.Length > 14 ? 15 : 0;
            //Sub Category
            dgvColumnMapping.Rows[15].Cells[1].Value = tokens != null && tokens.Length > 15 ? tokens[15] : "";
            dgvColumnMapping.Rows[15].Cells[1].Tag = tokens != null && tokens.Length > 15 ? 16 : 0;
            //common sku
            dgvColumnMapping.Rows[16].Cells[1].Value = tokens != null && tokens.Length > 16 ? tokens[16] : "";
            // Row 16 maps to the seventeenth token; lines with fewer tokens leave the later rows
            // unmapped with a Tag of 0.
            dgvColumnMapping.Rows[16].Cells[1].Tag = tokens != null && tokens.Length > 16 ? 17 : 0;


            // The list is rebuilt so that item index equals Value equals token position plus one,
            // which keeps the cell Tags and the drop-down indexes interchangeable; for
            // A01;Soap;pcs the entries are blank, A01, Soap and pcs at indexes 0 to 3.
            m_ExternalColumns.Items.Clear();
            m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
            for (Int32 index = 0; index < tokens.Length; index++)
            {
                m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[index], Value = index + 1 });
            }
        }

        /// <summary>
        /// Only clicks on second-column cells open the drop-down; a RowIndex of -1 is the header
        /// row and is ignored.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                Rectangle displayRect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                m_ExternalColumns.Size = new Size(displayRect.Width, displayRect.Height);
                m_ExternalColumns.Location = new Point(displayRect.X, displayRect.Y);
                m_ExternalColumns.Visible = true;
                // Remembers the target cell so the selection handler can write the chosen column
                // back into it.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // Pre-selects the entry that matches the cell's current mapping; a negative result
                // leaves the selection as it was.
                Int32 val = dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag.ToInt32(-1).Value;
                if (val >= 0)
                    m_ExternalColumns.SelectedIndex = val;
                // Setting SelectedIndex to a different value raises SelectedIndexChanged, which
                // hides the combo, so it is shown again here; when the index does not change, no
                // event fires.
                m_ExternalColumns.Visible = true;


            }
        }

        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This guards against having no selection or no clicked cell before either is used.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = (m_ExternalColumns.SelectedItem as CListBoxInt32Item).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                // Hiding the combo after a choice returns the grid to its plain view until another
                // cell is clicked.
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Converts each row's Tag into a 0-based source column, so an unmapped field becomes -1;
        /// for example, Tag 2 on the name row means the item name is read from the second column,
        /// index 1.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            Dictionary<Int32, Int32> colMap = new Dictionary<int, int>();

            colMap[0] = dgvColumnMapping.Rows[0].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[1] = dgvColumnMapping.Rows[1].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[2] = dgvColumnMapping.Rows[2].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[3] = dgvColumnMapping.Rows[3].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[4] = dgvColumnMapping.Rows[4].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[5] = dgvColumnMapping.Rows[5].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[6] = dgvColumnMapping.Rows[6].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[7] = dgvColumnMapping.Rows[7].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[8] = dgvColumnMapping.Rows[8].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[9] = dgvColumnMapping.Rows[9].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_MAX_QTY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_REORDER] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_EXP_DAYS] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_COLOR] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_SIZE] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_SUB_CATEGORY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_COMMON_SKU] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Tag.ToInt32(-1).Value - 1;

            // Item Name is the only field that must be mapped; every other field may be -1.
            if (colMap[ROW_INDEX_ITEM_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."), null);
                return;
            }

            Boolean skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;
            // One log file per day under the application's Logs folder; File.AppendAllText creates
            // the file but not the folder, so the folder must already exist.
            String logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", $"Item_Import_{DateTime.Now.ToString("dd-MM-yyyy")}.log");
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            String line = String.Empty;

            VMItem item = null;
            CImportItemViewModel vmItem = null;
            // The task is not awaited: Task.Run returns at once, so the wait dialog is shown and
            // DialogResult is set while the loop may already be running, and later UI work is sent
            // back to the UI thread.
            Task.Run(()=> {
                try
                {
                    using (FileStream fs = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            Int32 lineCount = 0;
                            do
                            {
                                try
                                {
                                    lineCount++;
                                    line = sr.ReadLine();
                                }
                                catch
                                {
                                    // A failed read ends the loop and is passed to the outer
                                    // handler, which reports the import error.
                                    throw;
                                }

                                // The line count includes blank lines, so only the first physical
                                // line is skipped when the header box is checked.
                                if (lineCount == 1 && skipFirstRow)
                                    continue;

                                // A continue inside the do-while goes straight to the while test,
                                // so the null that ReadLine returns at the end of the file is
                                // caught here and then ends the loop.
                                if (String.IsNullOrWhiteSpace(line))
                                    continue;

                                // Each line is split with the separator chosen in the dialog and
                                // the field-to-column map built above; lines that fail validation
                                // are skipped without being logged.
                                vmItem = new CImportItemViewModel().ToItemImportViewModel(line, m_Separator, colMap);

                                if (!vmItem.IsValid)
                                    continue;

                                // Updates the wait dialog text from the worker thread, once for
                                // each valid line, using the item's name.
                                WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmItem.ItemName));

                                vmItem.ItemType = SelectedItemsType;

                                // Reset on every line so the by-ref result of one import cannot
                                // carry over into the next.
                                item = null;
                                enReturnCode rc = CClientContext.Current.LinkedPOS.ImportItem(vmItem, ref item, false);
                                if (rc == enReturnCode.Success)
                                    continue;

                                // Only lines that fail to import are logged, each with its return
                                // code and the raw text of the line.
                                File.AppendAllText(logFileName, $"[{rc.ToString()}] [{line}]" + Environment.NewLine);

                            } while (line != null);
                        }
                    }

                    // Runs once after the whole file is processed, so cached items reflect the
                    // import in the current language.
                    CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);

                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
                catch(Exception ex)
                {

                    // Any exception, including a failed read, stops the remaining lines; it is
                    // logged, and an error is shown on the UI thread.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."), null);
                    });
                }
                finally
                {
                    // Runs on success and on failure alike, so the wait dialog is always hidden
                    // once the task ends.
                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });
            // Runs on the UI thread right after the task starts, so it may be shown after the task
            // has already updated its message.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // For a modal dialog, setting DialogResult closes it, so the caller regains control
            // while the import continues in the background.
            this.DialogResult = DialogResult.OK;
        }

        

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without reading the mapping or touching the file.
            DialogResult = DialogResult.Cancel;
        }
    }
}

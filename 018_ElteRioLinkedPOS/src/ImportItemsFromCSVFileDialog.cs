/*
 * Lets the user match the columns of a comma-separated file to item fields, then imports each line
 * of the file as an item. When the form loads it reads only the file's first line. It then builds
 * one grid row per item field, in the order of the ROW_INDEX constants, and maps field n to the
 * file's column n by default. Clicking a mapping cell lays a hidden drop-down list over that cell;
 * picking an entry writes the column's text into the cell and the entry's list position into the
 * cell's Tag. The Import button turns those Tags into a field-to-column map, reads the whole file
 * on a background task, passes each line to the linked POS import and logs each line it rejects
 * with its return code. The caller must set SelectedFileName before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;

using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class ImportItemsFromCSVFileDialog : ThemedForm
    {
        #region Row Indexes

        /// <summary>
        /// Each constant is both the grid row of an item field and that field's key in the column
        /// map built on import. Load adds the rows in exactly this order, and
        /// PreparingColoumnsMapping and btnImport_Click address them by these numbers, so a new
        /// field needs its row at the matching position in all three places.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_NAME = 1;
        public const int ROW_INDEX_ITEM_UOM = 2;
        public const int ROW_INDEX_ITEM_CATEGORY = 3;
        public const int ROW_INDEX_ITEM_BRAND = 4;
        public const int ROW_INDEX_ITEM_MFR = 5;
        public const int ROW_INDEX_ITEM_PRICE = 6;
        public const int ROW_INDEX_ITEM_DESCR = 7;
        public const int ROW_INDEX_ITEM_TAGS = 8;
        public const int ROW_INDEX_ITEM_MIN_QTY = 9;
        public const int ROW_INDEX_ITEM_MAX_QTY = 10;
        public const int ROW_INDEX_ITEM_REORDER = 11;
        public const int ROW_INDEX_ITEM_EXP_DAYS = 12;
        public const int ROW_INDEX_ITEM_COLOR = 13;
        public const int ROW_INDEX_ITEM_SIZE = 14;
        public const int ROW_INDEX_ITEM_SUB_CATEGORY = 15;
        public const int ROW_INDEX_ITEM_COMMON_SKU = 16;

        #endregion

        #region Private Members

        /// <summary>
        /// Copied into ItemType of every record before it is passed to the import.
        /// </summary>
        private int m_SelectedItemsType = 0;

        private string m_SelectedSourceType = "";
        /// <summary>
        /// Path of the file to import. It is opened twice, once in Load for the first line and
        /// again on Import for all lines, both times with FileShare.None.
        /// </summary>
        private string m_SelectedFileName = "";

        private string[] m_Line1Tokens;


        /// <summary>
        /// First line of the file as read in Load. It is null when opening or reading fails, and in
        /// that case Import stays disabled.
        /// </summary>
        private string m_Line1 = "";


        /// <summary>
        /// One shared drop-down that is moved over whichever mapping cell was clicked. Its Tag
        /// holds that cell, its entry at index k stands for file column k-1, and index 0 is the
        /// blank "not mapped" entry.
        /// </summary>
        private ComboBox m_ExternalColumns;

        #endregion

        #region Exposed Properties

        public string SelectedSourceType
        {
            get { return m_SelectedSourceType; }
            set { m_SelectedSourceType = value; }
        }

        /// <summary>
        /// Must be set before the form is shown, because Load opens this path straight away.
        /// </summary>
        public string SelectedFileName
        {
            get { return m_SelectedFileName; }
            set { m_SelectedFileName = value; }
        }


        public int SelectedItemsType
        {
            get { return m_SelectedItemsType; }
            set { m_SelectedItemsType = value; }
        }
        #endregion


        public ImportItemsFromCSVFileDialog()
        {
            // Called before InitializeComponent, so it is applied to the form before the designer
            // adds any controls.
            CLocale.SetLayout(this);

            InitializeComponent();

            // DropDownList lets the user only pick from the listed columns, never type a name. The
            // list starts hidden and appears only when a mapping cell is clicked.
            m_ExternalColumns = new ComboBox()
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false,
            };


            // Added to the grid rather than the form, so its Location uses grid coordinates, the
            // same ones GetCellDisplayRectangle returns.
            this.dgvColumnMapping.Controls.Add(m_ExternalColumns);
            this.m_ExternalColumns.SelectedIndexChanged += this.ExternalColumns_SelectedIndexChanged;

        }
        #region Events and Methods

        /// <summary>
        /// Reads the header line, fills the grid with one row per item field, then sets up the
        /// default column mapping.
        /// </summary>
        private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no file to read, so the grid stays empty.
            if (DesignMode)
            {
                return;
            }

            try
            {
                // Only the first line is read here. FileShare.None makes the open fail if the file
                // is already open elsewhere, and the catch below treats that like any other read
                // error.
                using (FileStream stream = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        m_Line1 = reader.ReadLine();
                    }
                }
            }
            catch
            {
                // Any failure, such as a missing file or denied access, becomes an empty first
                // line, so the check below reports it.
                m_Line1 = null;
                this.btnImport.Enabled = false;
            }

            // This also covers an empty file or a blank first line, since ReadLine returns null
            // for an empty file. The grid is still built below, but Import stays disabled.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                this.btnImport.Enabled = false;
            }

            // Rows are built and added one at a time. Cell 0 holds the localized field name on a
            // control-coloured background. Cell 1 starts empty and later shows the chosen file
            // column. Row n here must be the field whose ROW_INDEX constant is n.
            DataGridViewRow dataGridViewRow = null;
            DataGridViewTextBoxCell dataGridViewTextBoxCell = null;
            DataGridViewTextBoxCell dataGridViewTextBoxCell2 = null;

            #region Row 0
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);

            #endregion

            #region Row 1
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 2
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("UNIT_OF_MEASURE", "Unit Of Measure");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 3
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("ITEM_CATEGORY", "Category");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 4
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("ITEM_BRAND", "Brand");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 5
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("MANUFACTURER", "Manufacturer");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 6
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("SELLING_PRICE", "Selling Price");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 7
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("DESCRIPTION", "Description");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 8
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("SEARCH_TAGS", "Search Tags");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 9
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("MINIMUM_SELLING_QUANTITY", "Minimum Selling Quantity");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 10
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("MAXIMUM_SELLING_QUANTITY", "Maximum Selling Quantity");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 11
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 12
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("WARNING_DAYS_BEFORE_EXPIRY", "Warning Days Before Expiry");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 13
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("COLOR", "Color");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 14
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("SIZE", "Size");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 15
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("SUB_CATEGORY", "Sub Category");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            #region Row 16
            // Last row, index 16. PreparingColoumnsMapping gives it Tag 17 when the first line has
            // at least 17 fields.
            dataGridViewRow = new DataGridViewRow();
            dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
            dataGridViewTextBoxCell.Value = CLocale.GetTextByName("COL_COMMON_SKU", "Common SKU");
            dataGridViewTextBoxCell.Style.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell);

            dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
            dataGridViewRow.Cells.Add(dataGridViewTextBoxCell2);
            this.dgvColumnMapping.Rows.Add(dataGridViewRow);
            #endregion

            // Only a readable first line gets a default mapping; otherwise every mapping cell
            // keeps a null Tag and the drop-down has no entries. The split happens at every comma
            // and treats quotes as ordinary characters. The first line's fields label the columns
            // whether or not the header check box is ticked.
            if (!string.IsNullOrWhiteSpace(m_Line1))
            {
                this.PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
            }
        }




        /// <summary>
        /// Sets a positional default: field n maps to the file's column n when the first line has
        /// more than n fields, and is left blank otherwise. A cell's Tag is always the drop-down
        /// index of its entry: n+1 for column n, and 0 for blank, because index 0 is the blank
        /// item. For example, with the first line "Code,Name,Price", rows 0 to 2 show Code, Name
        /// and Price with Tags 1, 2 and 3, and rows 3 to 16 show nothing with Tag 0.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            // With no tokens, every mapping cell keeps its current value and Tag, and the
            // drop-down keeps its previous entries.
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            //Row 0
            this.dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            // Tag 1 selects drop-down entry 1, which is file column 0.
            this.dgvColumnMapping.Rows[0].Cells[1].Tag = tokens != null && tokens.Length > 0 ? 1 : 0;

            //Row 1
            this.dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            this.dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;


            //Row 2
            this.dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            this.dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;

            //Row 3
            this.dgvColumnMapping.Rows[3].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
            this.dgvColumnMapping.Rows[3].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;

            //Row 4
            this.dgvColumnMapping.Rows[4].Cells[1].Value = tokens != null && tokens.Length > 4 ? tokens[4] : "";
            this.dgvColumnMapping.Rows[4].Cells[1].Tag = tokens != null && tokens.Length > 4 ? 5 : 0;


            //Row 5
            this.dgvColumnMapping.Rows[5].Cells[1].Value = tokens != null && tokens.Length > 5 ? tokens[5] : "";
            this.dgvColumnMapping.Rows[5].Cells[1].Tag = tokens != null && tokens.Length > 5 ? 6 : 0;

            //Row 6
            this.dgvColumnMapping.Rows[6].Cells[1].Value = tokens != null && tokens.Length > 6 ? tokens[6] : "";
            this.dgvColumnMapping.Rows[6].Cells[1].Tag = tokens != null && tokens.Length > 6 ? 7 : 0;

            //Row 7
            this.dgvColumnMapping.Rows[7].Cells[1].Value = tokens != null && tokens.Length > 7 ? tokens[7] : "";
            this.dgvColumnMapping.Rows[7].Cells[1].Tag = tokens != null && tokens.Length > 7 ? 8 : 0;

            //Row 8
            this.dgvColumnMapping.Rows[8].Cells[1].Value = tokens != null && tokens.Length > 8 ? tokens[8] : "";
            this.dgvColumnMapping.Rows[8].Cells[1].Tag = tokens != null && tokens.Length > 8 ? 9 : 0;

            //Row 9
            this.dgvColumnMapping.Rows[9].Cells[1].Value = tokens != null && tokens.Length > 9 ? tokens[9] : "";
            // From here on, the ROW_INDEX constants replace literal numbers. The Tag is still the
            // row number plus one: ROW_INDEX_ITEM_MAX_QTY is 10, for row 9.
            this.dgvColumnMapping.Rows[9].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_MIN_QTY ? ROW_INDEX_ITEM_MAX_QTY : 0;


            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_MAX_QTY ? tokens[ROW_INDEX_ITEM_MAX_QTY] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_MAX_QTY ? ROW_INDEX_ITEM_REORDER : 0;


            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_REORDER ? tokens[ROW_INDEX_ITEM_REORDER] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_REORDER ? ROW_INDEX_ITEM_EXP_DAYS : 0;


            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_EXP_DAYS ? tokens[ROW_INDEX_ITEM_EXP_DAYS] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_EXP_DAYS ? ROW_INDEX_ITEM_COLOR : 0;

            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_COLOR ? tokens[ROW_INDEX_ITEM_COLOR] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_COLOR ? ROW_INDEX_ITEM_SIZE : 0;

            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_SIZE ? tokens[ROW_INDEX_ITEM_SIZE] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_SIZE ? ROW_INDEX_ITEM_SUB_CATEGORY : 0;

            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_SUB_CATEGORY ? tokens[ROW_INDEX_ITEM_SUB_CATEGORY] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_SUB_CATEGORY ? ROW_INDEX_ITEM_COMMON_SKU : 0;

            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ITEM_COMMON_SKU ? tokens[ROW_INDEX_ITEM_COMMON_SKU] : "";
            // 17 is row 16 plus one, the entry for file column 16.
            this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ITEM_COMMON_SKU ? 17 : 0;


            // Rebuilt from the tokens so that entry k has the Text of token k-1, and the blank
            // entry at index 0 lets a field be left unmapped. A file with more than 17 columns
            // lists the extra ones here too, so any field can still be set to one of them.
            this.m_ExternalColumns.Items.Clear();
            this.m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = "", Value = 0, });

            for (int i = 0; i < tokens.Length; i++)
            {
                // Value equals the list index, but only SelectedIndex and Text are read back when
                // a choice is stored.
                this.m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[i], Value = i + 1, });
            }
        }



        /// <summary>
        /// Moves the shared drop-down over the clicked mapping cell and preselects that cell's
        /// current entry.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles only the mapping column. Header clicks arrive with RowIndex -1, and clicks
            // on field names are ignored.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Get the bounds within the Grid.
                System.Drawing.Rectangle cellRect = this.dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                // Fit the ComboBox to the cell.
                m_ExternalColumns.Size = new System.Drawing.Size(cellRect.Width, cellRect.Height);
                m_ExternalColumns.Location = new System.Drawing.Point(cellRect.X, cellRect.Y);
                m_ExternalColumns.Visible = true;
                // Remembers the target cell so the SelectedIndexChanged handler knows where to
                // write the choice.
                m_ExternalColumns.Tag = this.dgvColumnMapping.Rows[e.RowIndex].Cells[1];


                // A null Tag, as when the first line could not be read, gives the fallback -1 and
                // leaves the current selection unchanged.
                int lSelectedIndex = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (lSelectedIndex >= 0)
                {
                    // Setting a different index raises SelectedIndexChanged at once. That handler
                    // writes the same column back into the cell and hides the drop-down, which is
                    // why it is made visible again afterwards.
                    this.m_ExternalColumns.SelectedIndex = lSelectedIndex;
                }

                // Display the ComboBox.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Stores the chosen entry on the mapping cell last clicked, kept in the combo's Tag, then
        /// hides the list.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 after Items.Clear or before any choice is made, and Tag is null
            // until a cell has been clicked; both cases are ignored.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                // The cell shows the column's text and keeps the list index as its Tag.
                // btnImport_Click turns that index back into a column number by subtracting one.
                var item = (CListBoxInt32Item)m_ExternalColumns.SelectedItem;
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = item.Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Builds the field-to-column map and checks that Item Name is mapped. It then starts the
        /// import in the background and closes the dialog with OK without waiting for the import to
        /// finish.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            Dictionary<int, int> colMap = new Dictionary<int, int>();

            // Each entry is the cell's Tag minus one, the zero-based column in a split line. Tag 3
            // gives column 2, the blank Tag 0 gives -1, and a missing Tag falls back to -1 and
            // gives -2, so any negative value means the field has no column.
            colMap[ROW_INDEX_ITEM_CODE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_NAME] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_UOM] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_CATEGORY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_BRAND] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[4].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_MFR] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[5].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_PRICE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[6].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_DESCR] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[7].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_TAGS] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[8].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_MIN_QTY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[9].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_MAX_QTY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_REORDER] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_EXP_DAYS] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_COLOR] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_SIZE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_SUB_CATEGORY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ITEM_COMMON_SKU] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Tag, -1).Value - 1;

            // Item Name is the only field that must be mapped. If its entry is negative, the
            // method stops here and the dialog stays open.
            if (colMap[ROW_INDEX_ITEM_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }


            // Read here on the UI thread, so the background task uses a plain bool instead of the
            // check box.
            bool skipFirstRow = this.cbFirstRowContainsColumnHeaders.Checked;

            // One log file per day, in a Logs folder under the application directory, named
            // Item_Import_ followed by the day as dd-MM-yyyy.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", $"Item_Import_{DateTime.Now.ToString("dd-MM-yyyy")}.log");

            // AppendAllText creates the file if needed, but not the Logs folder. These header
            // lines run on the UI thread, so a failure here throws before any import starts.
            System.IO.File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            System.IO.File.AppendAllText(logFileName, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            System.IO.File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);

            // These three variables are captured by the task and used only inside it.
            string line = string.Empty;

            VMItem vI = null;

            CImportItemViewModel vmItemImport = null;

            // The task is not awaited. The method goes on to show the wait dialog and set
            // DialogResult, and the task hides the wait dialog when it finishes or fails.
            Task.Run(() =>
            {
                try
                {
                    // The file is opened again and read from the start. The first line is imported
                    // as data unless the header check box was ticked.
                    using (FileStream stream = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            // Counts ReadLine calls, including the last one that returns null.
                            // Only a count of 1 matters, to find the header line.
                            int NumberOfReadRecords = 0;

                            do
                            {
                                try
                                {
                                    ++NumberOfReadRecords;
                                    line = reader.ReadLine();
                                }
                                catch
                                {
                                    // A failed read is passed on to the outer handler, which logs
                                    // it and reports the error, so the loop ends.
                                    throw;
                                }

                                // Skips only the very first line read, and only when the first row
                                // holds headers. In a do-while, continue still checks the loop
                                // condition, which is true for any line actually read.
                                if ((NumberOfReadRecords == 1) && skipFirstRow)
                                {
                                    continue;
                                }

                                // Blank lines and the final null read are skipped without being
                                // imported or logged.
                                if (!string.IsNullOrWhiteSpace(line))
                                {
                                    // The line, the comma separator and the column map go to the
                                    // view model. Lines it marks as not valid are dropped without
                                    // a log entry.
                                    vmItemImport = new CImportItemViewModel().ToItemImportViewModel(line, ',', colMap);

                                    if (vmItemImport.IsValid)
                                    {
                                        WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmItemImport.ItemName));
                                        // Every record gets the type the caller chose through
                                        // SelectedItemsType.
                                        vmItemImport.ItemType = SelectedItemsType;
                                        vI = null;
                                        // vI is reset to null before each call, so every call
                                        // starts without the item from the previous line.
                                        enReturnCode retCode = CClientContext.Current.LinkedPOS.ImportItem(vmItemImport, ref vI, false);

                                        // A failed import is logged with its return code and the
                                        // raw line, and the loop carries on with the next line.
                                        if (retCode != enReturnCode.OK)
                                        {
                                            System.IO.File.AppendAllText(logFileName, $"[{retCode.ToString()}] [{line}]" + Environment.NewLine);
                                        }
                                    }
                                }

                            } while (line != null);
                        }
                    }

                    // Refreshed once, after the whole file, for the current language, rather than
                    // once per item.
                    CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);


                    // Hidden through the UI thread. The finally block below still runs after this
                    // return.
                    CUtility.InvokeUIMethod(this.FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                    return;

                }
                catch (Exception ex)
                {
                    // Any error, including a failed read rethrown from the loop, ends the whole
                    // import. Lines already passed to ImportItem are not undone here, and the
                    // cache refresh above is skipped.
                    CLoggingHelper.INSTANCE.Write(ex);

                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    // Runs after both success and failure, so the wait dialog is hidden on every
                    // path.
                    CUtility.InvokeUIMethod(this.FindForm(), () => { WaitDialog.HideWaitDialog(); });
                }
            });

            // Shown on the UI thread after the task has been started.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // On a modal dialog this closes it at once, while the import goes on in the
            // background.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modal dialog without importing anything.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

    }
}

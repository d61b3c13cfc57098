/*
 * Lets the user map the columns of an Excel workbook to item fields, then imports each data row as
 * an item. On load, the first worksheet's first row is read into m_Line1Tokens and seventeen
 * mapping rows are added to the grid in ROW_INDEX_* order. PreparingColoumnsMapping fills those
 * rows by position and loads the header texts into a hidden combo box. Clicking a mapping cell
 * moves the combo over it, and a pick stores the header text in the cell's Value and its 1-based
 * column number in the cell's Tag, 0 meaning unmapped. On import the Tags become a zero-based
 * column map that a background task applies to every sheet row.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;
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
using System.Threading.Tasks;
using System.Windows.Forms;
using static ElteRio.Common.CTypeHelper;

namespace ElteRio.LinkedPOS
{
    public partial class ImportItemsFromExcelSheetDialog : ThemedForm
    {
        public string SelectedSourceType { set; get; } = "";

        /// <summary>
        /// Path of the workbook opened both on load and on import, so the caller must set it before
        /// the form loads.
        /// </summary>
        public string SelectedFileName { set; get; } = "";

        /// <summary>
        /// Copied into the ItemType of every row passed to ImportItem.
        /// </summary>
        public int SelectedItemsType { set; get; } = 0;

        public ImportItemsFromExcelSheetDialog()
        {
            CLocale.SetLayout(this);
            this.InitializeComponent();
            
            // A DropDownList combo lets the user pick only listed entries, never type free text.
            // It is added to the grid's own Controls so its Location is in grid coordinates, the
            // same coordinates that GetCellDisplayRectangle returns in the cell click handler.
            m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            // The handler reads the target cell from the combo's Tag, which the cell click handler
            // sets before the combo is shown.
            m_ExternalColumns.SelectedIndexChanged += new EventHandler(ExternalColumns_SelectedIndexChanged);
        }

        /// <summary>
        /// Form Load event handler
        /// </summary>
        private void ImportItemsFromExcelSheetDialog_Load(object sender, EventArgs e)
        {
            // Keeps the designer from trying to open SelectedFileName.
            if (DesignMode) return;
            
            // Any exception while opening or reading the workbook lands in the catch below, which
            // reports it and disables Import.
            try
            {
                using (var xlPackage = new ExcelPackage(new FileInfo(SelectedFileName)))
                {
                    if (xlPackage.Workbook != null && xlPackage.Workbook.Worksheets != null)
                    {
                        // Only the first worksheet is read; other sheets in the workbook are
                        // ignored here and on import.
                        var _excelWorkSheet = xlPackage.Workbook.Worksheets.FirstOrDefault();
                        if (_excelWorkSheet != null)
                        {
                            // The column count comes from the used range of the sheet, so every
                            // column up to the last used one is read, blank header cells included.
                            int colCount = _excelWorkSheet.Dimension.End.Column;

                            List<string> colList = new List<string>();

                            for (int i = 1; i <= colCount; i++)
                            {
                                // EPPlus cells are 1-based, so header j+1 lands at list index j.
                                // The cell in row 1, column 3 becomes token 2.
                                colList.Add(_excelWorkSheet.Cells[1, i].Value.ToStr());
                            }

                            // Saved on the form so the grid setup below can use it after the
                            // workbook is disposed.
                            m_Line1Tokens = colList.ToArray();
                        }
                    }
                }
            }
            catch
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                // Import stays off because the mapping cannot be built without headers, but the
                // grid rows are still added below.
                btnImport.Enabled = false;
            }

            // Covers a sheet with no header cells and a workbook with no worksheet, where the try
            // block leaves m_Line1Tokens null without throwing.
            if (m_Line1Tokens == null || m_Line1Tokens.Length == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            //Add rows to the DataGrid
            DataGridViewRow row = null;
            // Each mapping row has two cells. The first is the localized field label, read-only
            // through the designer's column setting. The second shows the chosen header and keeps
            // the chosen column number in its Tag.
            DataGridViewTextBoxCell cellItemDisplayName = null;
            DataGridViewTextBoxCell cellExternalColumn = null;

            // The rows must be added in exactly this order, because the ROW_INDEX_* constants
            // address them by position: Item Code is row 0 and Common SKU is row 16.
            row = new DataGridViewRow();   
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            // The shaded label cells set the fixed field names apart from the selectable mapping
            // cells.
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();   
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("ITEM_NAME", "Item Name");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();   
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("UNIT_OF_MEASURE", "Unit Of Measure");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();   
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("ITEM_CATEGORY", "Category");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();   
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("ITEM_BRAND", "Brand");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("MANUFACTURER", "Manufacturer");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row); 

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("SELLING_PRICE", "Selling Price");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("DESCRIPTION", "Description");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("SEARCH_TAGS", "Search Tags");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("MINIMUM_SELLING_QUANTITY", "Minimum Selling Quantity");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("MAXIMUM_SELLING_QUANTITY", "Maximum Selling Quantity");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("WARNING_DAYS_BEFORE_EXPIRY", "Warning Days Before Expiry");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("COLOR", "Color");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("SIZE", "Size");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("SUB_CATEGORY", "Sub Category");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cellItemDisplayName = new DataGridViewTextBoxCell();
            cellItemDisplayName.Value = CLocale.GetTextByName("COL_COMMON_SKU", "Common SKU");
            cellItemDisplayName.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cellItemDisplayName);
            cellExternalColumn = new DataGridViewTextBoxCell();
            row.Cells.Add(cellExternalColumn);
            dgvColumnMapping.Rows.Add(row);

            // Without headers, every mapping cell keeps a null Value and Tag and the combo stays
            // empty.
            if (m_Line1Tokens != null && m_Line1Tokens.Length > 0)
            {
                PreparingColoumnsMapping(m_Line1Tokens);
            }
        }

        /// <summary>
        /// Builds a positional default mapping and fills the combo with the headers. Field row i
        /// gets header i and Tag i+1 when the sheet has more than i columns; otherwise it gets an
        /// empty Value and Tag 0. With headers ["Code","Name","Unit"], Item Code shows "Code" with
        /// Tag 1, Item Name "Name" with Tag 2, Unit Of Measure "Unit" with Tag 3, and the other
        /// fourteen rows are blank with Tag 0.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            // The inner checks repeat this guard, so past this line tokens is non-null and
            // non-empty.
            if (tokens == null || tokens.Length == 0) return;

            //Setting mapping with default values
            if (tokens != null && tokens.Length > 0)
            {
                // Column 1 of each row is the mapping cell, and its Tag holds a 1-based sheet
                // column number.
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CODE].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CODE].Cells[1].Tag = tokens != null && tokens.Length> 0 ? 1 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_NAME].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_NAME].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_UOM].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_UOM].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_BRAND].Cells[1].Value = tokens != null && tokens.Length > 4 ? tokens[4] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_BRAND].Cells[1].Tag = tokens != null && tokens.Length > 4 ? 5 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MFR].Cells[1].Value = tokens != null && tokens.Length > 5 ? tokens[5] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MFR].Cells[1].Tag = tokens != null && tokens.Length > 5 ? 6 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PRICE].Cells[1].Value = tokens != null && tokens.Length > 6 ? tokens[6] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PRICE].Cells[1].Tag = tokens != null && tokens.Length > 6 ? 7 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_DESCR].Cells[1].Value = tokens != null && tokens.Length > 7 ? tokens[7] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_DESCR].Cells[1].Tag = tokens != null && tokens.Length > 7 ? 8 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_TAGS].Cells[1].Value = tokens != null && tokens.Length > 8 ? tokens[8] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_TAGS].Cells[1].Tag = tokens != null && tokens.Length > 8 ? 9 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MIN_QTY].Cells[1].Value = tokens != null && tokens.Length > 9 ? tokens[9] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MIN_QTY].Cells[1].Tag = tokens != null && tokens.Length > 9 ? 10 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Value = tokens != null && tokens.Length > 10 ? tokens[10] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag = tokens != null && tokens.Length > 10 ? 11 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Value = tokens != null && tokens.Length > 11 ? tokens[11] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Tag = tokens != null && tokens.Length > 11 ? 12 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Value = tokens != null && tokens.Length > 12 ? tokens[12] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Tag = tokens != null && tokens.Length > 12 ? 13 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Value = tokens != null && tokens.Length > 13 ? tokens[13] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Tag = tokens != null && tokens.Length > 13 ? 14 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Value = tokens != null && tokens.Length > 14 ? tokens[14] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Tag = tokens != null && tokens.Length > 14 ? 15 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Value = tokens != null && tokens.Length > 15 ? tokens[15] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag = tokens != null && tokens.Length > 15 ? 16 : 0;

                dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Value = tokens != null && tokens.Length > 16 ? tokens[16] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Tag = tokens != null && tokens.Length > 16 ? 17 : 0;
            }

            //update available columns in DataGrid combobox
            m_ExternalColumns.Items.Clear();

            // The blank entry at index 0 lets the user unmap a field. It also shifts header i to
            // combo index i+1, so a combo index always equals the Tag value for that column.
            m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = string.Empty, Value = 0 });

            for (int i = 0; i < tokens.Length; i++)
                m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[i], Value = i + 1 });
        }

        /// <summary>
        /// Shows the hidden combo over the clicked mapping cell so the user can choose which sheet
        /// column feeds that field.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the mapping column counts; a RowIndex of -1 is a header-row click.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Passing true clips the rectangle to the visible part of the cell, so a cell
                // scrolled partly out of view gets a combo sized to what is visible.
                Rectangle cellRectangle = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new Size(cellRectangle.Width, cellRectangle.Height);

                m_ExternalColumns.Location = new Point(cellRectangle.X, cellRectangle.Y);
                m_ExternalColumns.Visible = true;
                // The cell reference is kept in the combo's Tag so the selection handler knows
                // which cell to write to.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The cell's stored column number doubles as the combo index, because index 0 is
                // the blank entry. A Tag of 3 selects the third header. -1 is passed as the
                // fallback for a Tag that cannot be read, and that value skips the preselection.
                int colIndex = ElteRio.Common.CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (colIndex >= 0)
                    m_ExternalColumns.SelectedIndex = colIndex;
                
                // Setting SelectedIndex to a new value raises SelectedIndexChanged, and that
                // handler hides the combo, so it is shown again here.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Writes the picked header back into the target cell and hides the combo.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the Tag check ignores selections
            // made before any cell was clicked.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                // Hiding the combo here ends the edit: one pick writes one cell.
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Each constant is both the grid row of a field and that field's key in the column map
        /// passed to ToItemImportViewModel. The numbers must stay in step with the order in which
        /// the load handler adds rows.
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

        /// <summary>
        /// Builds the column map from the grid, runs the import of every sheet row on a worker
        /// thread, shows a wait dialog, and lists failed rows.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Keys are ROW_INDEX_* values and values are zero-based indexes into each row's cell
            // list, with a negative value meaning unmapped.
            Dictionary<int, int> colMap = new Dictionary<int, int>();
           
            // The cell Tag is 1-based, so it is reduced by one: Tag 2 becomes index 1, the second
            // sheet column, and Tag 0 becomes -1.
            colMap[ROW_INDEX_ITEM_CODE] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_CODE].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_NAME] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_NAME].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_UOM] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_UOM].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_CATEGORY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_BRAND] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_BRAND].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_MFR] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_MFR].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_PRICE] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_PRICE].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_DESCR] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_DESCR].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_TAGS] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_TAGS].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_MIN_QTY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_MIN_QTY].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_MAX_QTY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_REORDER] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_REORDER].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_EXP_DAYS] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_EXP_DAYS].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_COLOR] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_COLOR].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_SIZE] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_SIZE].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_SUB_CATEGORY] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag.ToInt32(-1).Value - 1;
            colMap[ROW_INDEX_ITEM_COMMON_SKU] = dgvColumnMapping.Rows[ROW_INDEX_ITEM_COMMON_SKU].Cells[1].Tag.ToInt32(-1).Value - 1;

            // Item Name is the only mapping required before importing.
            if (colMap[ROW_INDEX_ITEM_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }

            // The checkbox is read here on the UI thread, and the worker only gets the copied
            // bool.
            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // One log file per day under the Logs folder of the application directory.
            // AppendAllText creates the file when absent, so later imports on the same day append
            // to it.
            var logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);

            VMItem vmItem = null;
            CImportItemViewModel vmItemImport = null;

            StringBuilder sbError = new StringBuilder();

            // The workbook is opened again inside the task, because the package from the load
            // handler was disposed. Nothing here awaits this task.
            Task.Run(() =>
            {
                try
                {
                    using (var xlPackage = new ExcelPackage(new FileInfo(SelectedFileName)))
                    {
                        if (xlPackage.Workbook != null && xlPackage.Workbook.Worksheets != null)
                        {
                            var _excelWorkSheet = xlPackage.Workbook.Worksheets.FirstOrDefault();
                            if (_excelWorkSheet != null)
                            {
                                int colCount = _excelWorkSheet.Dimension.End.Column;
                                // Rows and columns come from the sheet's used range, so every used
                                // row is visited, whatever the mapping.
                                int rowCount = _excelWorkSheet.Dimension.End.Row;

                                List<string> colList = null;

                                for (int row = 1; row <= rowCount; row++)
                                {
                                    // With the checkbox ticked, sheet row 1 is treated as headers
                                    // and not imported.
                                    if (row == 1 && skipFirstRow) continue;

                                    colList = new List<string>();
                                    for (int col = 1; col <= colCount; col++)
                                    {
                                        // Every column is read, so list index j is sheet column
                                        // j+1, and that lines up with the zero-based values in
                                        // colMap.
                                        colList.Add(_excelWorkSheet.Cells[row, col].Value.ToStr());
                                    }

                                    // colMap decides which entry of colList feeds each field.
                                    vmItemImport = new CImportItemViewModel().ToItemImportViewModel(colList, colMap);

                                    // Rows the view model marks invalid are skipped and appear in
                                    // neither the log nor the error list.
                                    if (vmItemImport.IsValid)
                                    {
                                        //Updating Message on Wait Dialog
                                        WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmItemImport.ItemName));
                                        
                                        // Set after conversion, so the caller's item type
                                        // overrides whatever the row produced.
                                        vmItemImport.ItemType = SelectedItemsType;

                                        // Reset before every call because ImportItem takes it by
                                        // ref.
                                        vmItem = null;
                                        // The false argument is passed unchanged on every call.
                                        enReturnCode rc = CClientContext.Current.LinkedPOS.ImportItem(vmItemImport, ref vmItem, false);

                                        //If item import fails, we need to log this.
                                        if (rc != enReturnCode.OK)
                                        {
                                            // Each failed row is logged as the return code in
                                            // brackets followed by all of the row's raw cell texts
                                            // joined by commas.
                                            File.AppendAllText(logFileName, string.Format("[{0}] [{1}]", rc.ToString(), string.Join(",", colList)) + Environment.NewLine);
                                            // The same line is gathered for the error summary
                                            // shown after the wait dialog.
                                            sbError.AppendLine(string.Format("[{0}] [{1}]", rc.ToString(), string.Join(",", colList)));
                                        }
                                    }
                                }

                            }
                        }
                    }

                    //update the Cache
                    CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);

                    //Close the wait dialog.
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        // The cache refresh above has finished by this point, so the dialog hides
                        // only after the new items are loaded.
                        WaitDialog.HideWaitDialog();
                    });
                }
                catch (Exception ex)
                {
                    // The exception goes to the log, and only a generic localized message is shown
                    // to the user.
                    CLoggingHelper.INSTANCE.Write(ex);

                    // Msg.Err is marshalled to the UI thread because this code runs on the worker.
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
                    });
                }
                finally
                {
                    // Runs on success and on failure, so a thrown exception cannot leave the wait
                    // dialog showing.
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            // Shown only after the task has been started.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."),
                CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // sbError holds one line per row whose ImportItem call did not return OK; when it has
            // text, those lines are shown in a ViewLogDialog.
            if (sbError.Length > 0)
            {
                using (ViewLogDialog dlg = new ViewLogDialog() {LogText = sbError.ToString() })
                {
                    dlg.ShowDialog();
                }

                sbError.Clear();
                sbError = null;
            }

            // Reached whether or not any row failed, so the caller sees OK once this handler gets
            // this far.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #region Heading Bar buttons
        /// <summary>
        /// Setting DialogResult on a modal form closes it, and no import is started.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Texts of the first worksheet's first row, in column order. It stays null until the load
        /// handler reads the workbook.
        /// </summary>
        private string[] m_Line1Tokens;
        /// <summary>
        /// A single combo is shared by all mapping cells and moved to whichever cell was clicked
        /// last.
        /// </summary>
        private ComboBox m_ExternalColumns;

    }
}

/*
 * Lets the user map the columns of an Excel worksheet onto item fields, then imports every data
 * row as an item. On load, the first row of the first worksheet is read as header text, and the
 * grid gets one row per item field. Each field is pre-mapped to the sheet column at the same
 * position. Clicking a cell in the grid's second column floats a shared drop-down over it; picking
 * an entry writes the header text into the cell and the 1-based column number into the cell's Tag.
 * The import button turns those Tags into zero-based column positions keyed by field. A background
 * task then re-reads the sheet, converts and imports each row, logs failures, recomputes prices
 * and margin, and refreshes the item cache.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.IntegrationKit;
using System.IO;
using System.Threading.Tasks;
using System.Linq;
using OfficeOpenXml;
using System.Text;

namespace ElteRio.LinkedPOS
{
    public partial class ImportItemsFromExcelSheetDialogEx : ThemedForm
    {
        /// <summary>
        /// Each ROW_INDEX constant has three roles. It is the position of a field's row in the
        /// mapping grid, the position of the same field in the default positional mapping, and the
        /// key of that field in the column map passed to the row converter. The rows added in the
        /// Load handler must stay in exactly this order (0 to 30, 31 rows). Otherwise a row label
        /// would describe a different field than the one its mapping is stored under.
        /// </summary>
        public const int ROW_INDEX_ITEM_CODE = 0;
        public const int ROW_INDEX_ITEM_INTERNATIONAL_CODE = 1;
        public const int ROW_INDEX_ITEM_INTERNAL_CODE = 2;
        public const int ROW_INDEX_ITEM_FULL_NAME = 3;
        public const int ROW_INDEX_ITEM_SHORT_NAME = 4;
        public const int ROW_INDEX_ITEM_UOM = 5;
        public const int ROW_INDEX_ITEM_PURCHASE_QUANTITY_SIZE = 6;
        public const int ROW_INDEX_ITEM_DEPARTMENT_CODE = 7;
        public const int ROW_INDEX_ITEM_DEPARTMENT = 8;
        public const int ROW_INDEX_ITEM_SECTION_CODE = 9;
        public const int ROW_INDEX_ITEM_SECTION = 10;
        public const int ROW_INDEX_ITEM_CATEGORY_CODE = 11;
        public const int ROW_INDEX_ITEM_CATEGORY = 12;
        public const int ROW_INDEX_ITEM_SUB_CATEGORY_CODE = 13;
        public const int ROW_INDEX_ITEM_SUB_CATEGORY = 14;
        public const int ROW_INDEX_ITEM_BRAND = 15;
        public const int ROW_INDEX_ITEM_MANUFACTURER = 16;
        public const int ROW_INDEX_ITEM_PURCHASE_PRICE = 17;
        public const int ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT = 18;
        public const int ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT = 19;
        public const int ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC = 20;
        public const int ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT = 21;
        public const int ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT = 22;
        public const int ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX = 23;
        public const int ROW_INDEX_ITEM_SELLING_PRICE = 24;
        public const int ROW_INDEX_ITEM_MARGIN = 25;
        public const int ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL = 26;
        public const int ROW_INDEX_ITEM_MIN_QTY = 27;
        public const int ROW_INDEX_ITEM_MAX_QTY = 28;
        /// <summary>
        /// The fields set to -1 get no row in the grid and no entry in the column map built by the
        /// import button. The user can never map them from this dialog.
        /// </summary>
        public const int ROW_INDEX_ITEM_REORDER = -1;
        public const int ROW_INDEX_ITEM_EXP_DAYS = -1;
        public const int ROW_INDEX_ITEM_COLOR = -1;
        public const int ROW_INDEX_ITEM_SIZE = -1;
        public const int ROW_INDEX_ITEM_COMMON_SKU = -1;
        public const int ROW_INDEX_ITEM_DESCR = -1;
        public const int ROW_INDEX_ITEM_TAGS = -1;
        /// <summary>
        /// Rack and supplier account number continue the numbering after maximum quantity. Their
        /// grid rows are added last, so they sit at indexes 29 and 30.
        /// </summary>
        public const int ROW_INDEX_ITEM_RACK = 29;
        public const int ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER = 30;

        /// <summary>
        /// Item type stamped onto every imported row just before it is sent for import. It stays 0
        /// unless the caller sets SelectedItemsType.
        /// </summary>
        private int m_SelectedItemsType = 0;
        /// <summary>
        /// Text of each cell in the first worksheet row, read once on load. It feeds both the
        /// default mapping and the drop-down entries. It stays null when the file cannot be read,
        /// which is how the rest of the Load handler detects failure.
        /// </summary>
        private string[] m_Line1Tokens;
        /// <summary>
        /// A single combo box shared by all mapping cells. It is moved over whichever cell was
        /// clicked, and its Tag holds that cell so the selection handler knows where to write.
        /// </summary>
        private ComboBox m_ExternalColumns;

        public string SelectedSourceType
        {
            get { return m_SelectedSourceType; }
            set { m_SelectedSourceType = value; }
        }
        
        /// <summary>
        /// Path of the workbook to read. It must be set before the form is shown, because the Load
        /// handler opens it. The import button opens it a second time, on a background thread.
        /// </summary>
        public string SelectedFileName
        {
            get { return m_SelectedFileName; }
            set { m_SelectedFileName = value; }
        }

        /// <summary>
        /// Value copied into ItemType of each row's import view model before the import call.
        /// </summary>
        public int SelectedItemsType
        {
            get { return m_SelectedItemsType; }
            set { m_SelectedItemsType = value; }
        }

        /// <summary>
        /// Builds the form and creates the floating column picker. The picker is added to the
        /// grid's own Controls collection, so its Location is measured in grid coordinates. That
        /// matches the rectangle returned by GetCellDisplayRectangle in the cell-click handler, so
        /// the box lines up exactly over the clicked cell.
        /// </summary>
        public ImportItemsFromExcelSheetDialogEx()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            // DropDownList style lets the user choose only among the listed headers, never type
            // free text. The box starts hidden and appears only after a cell in the mapping column
            // is clicked.
            m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            // The handler is wired after the box is configured, so the setup itself never writes
            // into a grid cell.
            m_ExternalColumns.SelectedIndexChanged += new EventHandler(ExternalColumns_SelectedIndexChanged);
        }

        /// <summary>
        /// Reads the header row and builds the 31 mapping rows. The grid rows are always added,
        /// even when the file could not be read. In that case the second column stays blank and the
        /// Import button is disabled.
        /// </summary>
        private void ImportItemsFromExcelSheetDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no file to open, so all data loading is skipped.
            if (DesignMode)
            {
                return;
            }
            try
            {
                // The package is opened inside a using block, so the file is released before the
                // user starts mapping. The import button reopens it later.
                using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(SelectedFileName)))
                {
                    if (excelPackage.Workbook != null && excelPackage.Workbook.Worksheets != null)
                    {
                        // Only the first worksheet is looked at. Any other sheets in the workbook
                        // are ignored here and in the import.
                        ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.FirstOrDefault();
                        if (worksheet != null)
                        {
                            // Dimension.End.Column is the last used column of the sheet. Cells are
                            // read from column 1 because EPPlus cell addresses are 1-based. For
                            // example, a sheet using columns A to D gives colCount 4 and four
                            // tokens.
                            int colCount = worksheet.Dimension.End.Column;
                            List<string> stringValueList = new List<string>();
                            for (int col = 1; col <= colCount; col++)
                            {
                                // Each cell value is converted to text, with an empty string as
                                // the fallback. A blank header cell still takes a slot, which
                                // keeps token positions aligned with sheet columns.
                                stringValueList.Add(CTypeHelper.ToStr(worksheet.Cells[1, col].Value, string.Empty));
                            }
                            m_Line1Tokens = stringValueList.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // Any failure while opening or reading the workbook lands here. Import is disabled
                // because the same file is read again on import.
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            // This also covers a workbook that opened without error but had no worksheet, which
            // leaves the tokens unset.
            if (m_Line1Tokens == null || m_Line1Tokens.Length == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            DataGridViewRow newRow = null;
            DataGridViewTextBoxCell textBoxCell = null;
            DataGridViewTextBoxCell textBoxCellEx = null;

            // One grid row per item field, in the same order as the ROW_INDEX constants. The first
            // cell holds the localized field name, and the second cell later holds the mapped
            // sheet header.
            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_CODE", "Item Code");
            // The label cell gets the system control colour so it stands apart from the editable
            // mapping cell next to it.
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            // The mapping cell starts empty. PreparingColoumnsMapping fills its Value and Tag when
            // header tokens exist.
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_FULL_NAME", "Item Full Name");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_SHORT_NAME", "Item Short Name");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("UNIT_OF_MEASURE", "Unit Of Measure");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_QUANTITY_SIZE", "Purchase Quantity Size");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_DEPARTMENT_CODE", "Item Department Code");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_DEPARTMENT", "Item Department");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_SECTION_CODE", "Item Section Code");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_SECTION", "Item Section");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_CATEGORY_CODE", "Category Code");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_CATEGORY", "Category");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("SUB_CATEGORY_CODE", "Sub Category Code");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("SUB_CATEGORY", "Sub Category");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("ITEM_BRAND", "Brand");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("MANUFACTURER", "Manufacturer");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_PRICE", "Purchase Price");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_DISCOUNT_PERCENT", "Purchase Discount %");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_DISCOUNT_AMOUNT", "Purchase Discount Amount");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_PRICE_AFTER_DISCOUNT", "Purchase Price After Discount");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_PRICE_TAX_PERCENT", "Purchase Price Tax %");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_PRICE_TAX_AMOUNT", "Purchase Price Tax Amount");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PURCHASE_PRICE_AFTER_TAX", "Purchase Price After Tax");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("SELLING_PRICE", "Selling Price");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("MARGIN", "Margin");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("PRICE_INCLUSIVE_SALE_TAX", "Price Inclusive Sale Tax");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("MINIMUM_SELLING_QUANTITY", "Minimum Selling Quantity");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("MAXIMUM_SELLING_QUANTITY", "Maximum Selling Quantity");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("COL_RACK", "Rack");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            // This row is index 30, matching ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER, the highest index
            // the import reads.
            newRow = new DataGridViewRow();
            textBoxCell = new DataGridViewTextBoxCell();
            textBoxCell.Value = CLocale.GetTextByName("SUPPLIER_ACCOUNT_NUMBER", "Supplier Account Number");
            textBoxCell.Style.BackColor = SystemColors.Control;
            newRow.Cells.Add(textBoxCell);
            textBoxCellEx = new DataGridViewTextBoxCell();
            newRow.Cells.Add(textBoxCellEx);
            dgvColumnMapping.Rows.Add(newRow);

            // The default mapping and the picker entries are built only when a header row was
            // read. Otherwise the mapping cells stay blank with no Tag.
            if (m_Line1Tokens != null && m_Line1Tokens.Length > 0)
            {
                PreparingColoumnsMapping(m_Line1Tokens);
            }
        }

        /// <summary>
        /// Fills the default mapping positionally: grid row i shows token i and gets Tag i+1. Rows
        /// beyond the number of tokens show an empty string with Tag 0. It then rebuilds the picker
        /// list so its index equals the column number stored in Tag. Index 0 is a blank entry
        /// meaning "not mapped", and index i+1 is token i.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            if (tokens != null && tokens.Length > 0)
            {
                // Worked example for tokens ["Code","Name","Price"]. Row 0 gets "Code" with Tag 1,
                // row 1 gets "Name" with Tag 2, and row 2 gets "Price" with Tag 3. Every later row
                // gets "" with Tag 0. So with this sheet, item full name (row 3) starts unmapped,
                // and the import refuses it until the user picks a column.
                dgvColumnMapping.Rows[0].Cells[1].Value = tokens.Length > 0 ? tokens[0] : "";
                dgvColumnMapping.Rows[0].Cells[1].Tag = tokens.Length > 0 ? 1 : 0;
                dgvColumnMapping.Rows[1].Cells[1].Value = tokens.Length > 1 ? tokens[1] : "";
                dgvColumnMapping.Rows[1].Cells[1].Tag = tokens.Length > 1 ? 2 : 0;
                dgvColumnMapping.Rows[2].Cells[1].Value = tokens.Length > 2 ? tokens[2] : "";
                dgvColumnMapping.Rows[2].Cells[1].Tag = tokens.Length > 2 ? 3 : 0;
                dgvColumnMapping.Rows[3].Cells[1].Value = tokens.Length > 3 ? tokens[3] : "";
                dgvColumnMapping.Rows[3].Cells[1].Tag = tokens.Length > 3 ? 4 : 0;
                dgvColumnMapping.Rows[4].Cells[1].Value = tokens.Length > 4 ? tokens[4] : "";
                dgvColumnMapping.Rows[4].Cells[1].Tag = tokens.Length > 4 ? 5 : 0;
                dgvColumnMapping.Rows[5].Cells[1].Value = tokens.Length > 5 ? tokens[5] : "";
                dgvColumnMapping.Rows[5].Cells[1].Tag = tokens.Length > 5 ? 6 : 0;
                dgvColumnMapping.Rows[6].Cells[1].Value = tokens.Length > 6 ? tokens[6] : "";
                dgvColumnMapping.Rows[6].Cells[1].Tag = tokens.Length > 6 ? 7 : 0;
                dgvColumnMapping.Rows[7].Cells[1].Value = tokens.Length > 7 ? tokens[7] : "";
                dgvColumnMapping.Rows[7].Cells[1].Tag = tokens.Length > 7 ? 8 : 0;
                dgvColumnMapping.Rows[8].Cells[1].Value = tokens.Length > 8 ? tokens[8] : "";
                dgvColumnMapping.Rows[8].Cells[1].Tag = tokens.Length > 8 ? 9 : 0;
                dgvColumnMapping.Rows[9].Cells[1].Value = tokens.Length > 9 ? tokens[9] : "";
                // From here on, constants replace the literal numbers, but the rule stays the
                // same. Each Tag is the row's own index plus one. For example, row 9 (section
                // code) gets 10, which is ROW_INDEX_ITEM_SECTION.
                dgvColumnMapping.Rows[9].Cells[1].Tag = tokens.Length > 9 ? ROW_INDEX_ITEM_SECTION : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SECTION].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_SECTION ? tokens[ROW_INDEX_ITEM_SECTION] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SECTION].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_SECTION ? ROW_INDEX_ITEM_CATEGORY_CODE : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY_CODE].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_CATEGORY_CODE ? tokens[ROW_INDEX_ITEM_CATEGORY_CODE] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY_CODE].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_CATEGORY_CODE ? ROW_INDEX_ITEM_CATEGORY : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_CATEGORY ? tokens[ROW_INDEX_ITEM_CATEGORY] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_CATEGORY ? ROW_INDEX_ITEM_SUB_CATEGORY_CODE : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY_CODE].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_SUB_CATEGORY_CODE ? tokens[ROW_INDEX_ITEM_SUB_CATEGORY_CODE] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY_CODE].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_SUB_CATEGORY_CODE ? ROW_INDEX_ITEM_SUB_CATEGORY : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_SUB_CATEGORY ? tokens[ROW_INDEX_ITEM_SUB_CATEGORY] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_SUB_CATEGORY ? ROW_INDEX_ITEM_BRAND : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_BRAND].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_BRAND ? tokens[ROW_INDEX_ITEM_BRAND] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_BRAND].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_BRAND ? ROW_INDEX_ITEM_MANUFACTURER : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MANUFACTURER].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_MANUFACTURER ? tokens[ROW_INDEX_ITEM_MANUFACTURER] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MANUFACTURER].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_MANUFACTURER ? ROW_INDEX_ITEM_PURCHASE_PRICE : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_PRICE ? tokens[ROW_INDEX_ITEM_PURCHASE_PRICE] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_PRICE ? ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT ? tokens[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT ? ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT ? tokens[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT ? ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC ? tokens[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC ? ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT ? tokens[ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT ? ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT ? tokens[ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT ? ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX ? tokens[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX ? ROW_INDEX_ITEM_SELLING_PRICE : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SELLING_PRICE].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_SELLING_PRICE ? tokens[ROW_INDEX_ITEM_SELLING_PRICE] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SELLING_PRICE].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_SELLING_PRICE ? ROW_INDEX_ITEM_MARGIN : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MARGIN].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_MARGIN ? tokens[ROW_INDEX_ITEM_MARGIN] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MARGIN].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_MARGIN ? ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL ? tokens[ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL ? ROW_INDEX_ITEM_MIN_QTY : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MIN_QTY].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_MIN_QTY ? tokens[ROW_INDEX_ITEM_MIN_QTY] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MIN_QTY].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_MIN_QTY ? ROW_INDEX_ITEM_MAX_QTY : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_MAX_QTY ? tokens[ROW_INDEX_ITEM_MAX_QTY] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_MAX_QTY ? ROW_INDEX_ITEM_RACK : 0;
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_RACK].Cells[1].Value = tokens.Length > ROW_INDEX_ITEM_RACK ? tokens[ROW_INDEX_ITEM_RACK] : "";
                dgvColumnMapping.Rows[ROW_INDEX_ITEM_RACK].Cells[1].Tag = tokens.Length > ROW_INDEX_ITEM_RACK ? ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER : 0;
                dgvColumnMapping.Rows[ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER].Cells[1].Value = tokens.Length > ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER ? tokens[ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER] : "";
                // Row 30 gets Tag 31, one past the last ROW_INDEX constant, so it still follows
                // the index-plus-one rule.
                dgvColumnMapping.Rows[ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER].Cells[1].Tag = tokens.Length > ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER ? 31 : 0;
            }

            // The list is cleared first so a second call does not append duplicate entries.
            m_ExternalColumns.Items.Clear();
            // The blank entry at index 0 with value 0 lets the user remove a mapping. Picking it
            // sets the cell Tag to 0, which the import turns into column -1.
            m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
            for (int i = 0; i < tokens.Length; i++)
            {
                // Value i+1 equals this item's position in the list, because the blank entry
                // occupies slot 0. The selection handler relies on this when it stores
                // SelectedIndex as the cell Tag.
                m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[i], Value = i + 1 });
            }
        }

        /// <summary>
        /// Empty until the caller assigns it. None of the import steps here read it.
        /// </summary>
        private string m_SelectedSourceType = "";
        
        /// <summary>
        /// Empty until the caller assigns it. An empty path makes the load fail into the error
        /// path, which disables Import.
        /// </summary>
        private string m_SelectedFileName = "";
        

        /// <summary>
        /// Shows the shared picker over a clicked mapping cell. Clicks on the label column or on
        /// the header row (RowIndex -1) are ignored.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // The rectangle is relative to the grid, which is the picker's parent. Passing
                // true asks for the cell's full bounds even when it is partly scrolled out of
                // view.
                Rectangle rect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                m_ExternalColumns.Size = new Size(rect.Width, rect.Height);

                m_ExternalColumns.Location = new Point(rect.X, rect.Y);

                m_ExternalColumns.Visible = true;
                // Tag must point at the clicked cell before SelectedIndex is set below. Changing
                // the index raises SelectedIndexChanged, and the handler writes into whatever cell
                // Tag holds. With the order reversed, the previously clicked cell would be
                // overwritten.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The cell Tag holds the 1-based column number, which is also the picker index. A
                // cell without a Tag falls back to -1, and the current selection is then left as
                // it is.
                int selVal = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;

                if (selVal >= 0)
                {
                    // If this changes the index, the selection handler runs immediately. It
                    // rewrites the cell with the same header and hides the picker.
                    m_ExternalColumns.SelectedIndex = selVal;
                }

                // The picker is shown again because setting SelectedIndex above may have hidden it
                // through the selection handler. Without this line, the box could vanish right
                // after the click.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Writes the chosen header text into the cell under the picker, and its index into that
        /// cell's Tag. Picking index 0 clears the visible text and stores Tag 0, which means "not
        /// mapped".
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips the index -1 that follows clearing the list. It also skips selection
            // changes that happen before any cell has been clicked, when Tag is not yet a cell.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;

                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;

                // The picker hides after a choice, so the next click on another cell starts fresh.
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Turns the grid into a field-to-column map, checks the one required mapping, and runs the
        /// import on a thread-pool task behind a wait dialog. Afterwards it shows collected import
        /// errors and negative-margin rows, then closes the dialog with OK.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Keys are ROW_INDEX constants, and values are zero-based positions in each row's
            // string list. Tag 0 (unmapped) becomes -1, and a missing Tag (fallback -1) becomes
            // -2, so any negative value means "no column". For example, picking the second sheet
            // column gives Tag 2 and map value 1.
            Dictionary<int, int> colMap = new Dictionary<int, int>();

            colMap[ROW_INDEX_ITEM_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1; //Item Code
            colMap[ROW_INDEX_ITEM_INTERNATIONAL_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1; //Intl Item Code
            colMap[ROW_INDEX_ITEM_INTERNAL_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1; //Int Item Code
            colMap[ROW_INDEX_ITEM_FULL_NAME] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;  //Item Full Name
            colMap[ROW_INDEX_ITEM_SHORT_NAME] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[4].Cells[1].Tag, -1).Value - 1; //Item Short Name
            colMap[ROW_INDEX_ITEM_UOM] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_UOM].Cells[1].Tag, -1).Value - 1; //UOM
            colMap[ROW_INDEX_ITEM_PURCHASE_QUANTITY_SIZE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_QUANTITY_SIZE].Cells[1].Tag, -1).Value - 1; //Purchase Quantity Size
            colMap[ROW_INDEX_ITEM_DEPARTMENT_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[7].Cells[1].Tag, -1).Value - 1; //Dept Code
            colMap[ROW_INDEX_ITEM_DEPARTMENT] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[8].Cells[1].Tag, -1).Value - 1; //Dept Name
            colMap[ROW_INDEX_ITEM_SECTION_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_SECTION_CODE].Cells[1].Tag, -1).Value - 1; //Section Code
            colMap[ROW_INDEX_ITEM_SECTION] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_SECTION].Cells[1].Tag, -1).Value - 1; //Section Name
            colMap[ROW_INDEX_ITEM_CATEGORY_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY_CODE].Cells[1].Tag, -1).Value - 1; //Cat Code
            colMap[ROW_INDEX_ITEM_CATEGORY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_CATEGORY].Cells[1].Tag, -1).Value - 1; //Cat Name
            colMap[ROW_INDEX_ITEM_SUB_CATEGORY_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY_CODE].Cells[1].Tag, -1).Value - 1; //Sub Cat Code
            colMap[ROW_INDEX_ITEM_SUB_CATEGORY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_SUB_CATEGORY].Cells[1].Tag, -1).Value - 1; //Sub Cat Name
            colMap[ROW_INDEX_ITEM_BRAND] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_BRAND].Cells[1].Tag, -1).Value - 1; //Brand
            colMap[ROW_INDEX_ITEM_MANUFACTURER] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_MANUFACTURER].Cells[1].Tag, -1).Value - 1; //Manufacturer
            colMap[ROW_INDEX_ITEM_PURCHASE_PRICE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE].Cells[1].Tag, -1).Value - 1; //Purchase Price
            colMap[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_PERCENT].Cells[1].Tag, -1).Value - 1; //Purchase Discount Percent
            colMap[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_DISCOUNT_AMOUNT].Cells[1].Tag, -1).Value - 1; //Purchase Discount Amount
            colMap[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_DISC].Cells[1].Tag, -1).Value - 1; //Purchase Price After Discount
            colMap[ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_TAX_PERCENT].Cells[1].Tag, -1).Value - 1; //Purchase Tax Percent
            colMap[ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_TAX_AMOUNT].Cells[1].Tag, -1).Value - 1; //Purchase Tax Amount
            colMap[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_PURCHASE_PRICE_AFTER_TAX].Cells[1].Tag, -1).Value - 1; //Purchase Price After Tax
            colMap[ROW_INDEX_ITEM_SELLING_PRICE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_SELLING_PRICE].Cells[1].Tag, -1).Value - 1; //Selling Price
            colMap[ROW_INDEX_ITEM_MARGIN] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_MARGIN].Cells[1].Tag, -1).Value - 1; //Margin
            colMap[ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_SELLING_PRICE_TAX_INCL].Cells[1].Tag, -1).Value - 1; //Selling Price Tax Incl
            colMap[ROW_INDEX_ITEM_MIN_QTY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_MIN_QTY].Cells[1].Tag, -1).Value - 1; //Min Qty
            colMap[ROW_INDEX_ITEM_MAX_QTY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_MAX_QTY].Cells[1].Tag, -1).Value - 1; //Max QTy
            colMap[ROW_INDEX_ITEM_RACK] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ITEM_RACK].Cells[1].Tag, -1).Value - 1; //ROW_INDEX_ITEM_RACK
            colMap[ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER].Cells[1].Tag, -1).Value - 1; //ROW_INDEX_SUPPLIER_ACCOUNT_NUMBER

            // Item full name is the only field the import insists on. Every other field may stay
            // unmapped and is left to the row converter.
            if (colMap[ROW_INDEX_ITEM_FULL_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));
                return;
            }
            // The checkbox is read here on the UI thread. The background task then works with a
            // plain bool instead of touching the control.
            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;
            // There is one log file per calendar day under the application's Logs folder, so
            // repeated imports on the same day append to the same file. File.AppendAllText creates
            // a missing file but not a missing folder.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName,"Logs", string.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            // These variables are declared outside the task and captured by it. They are
            // reassigned for every row inside the loop.
            VMItem importItem = null;
            CImportItemViewModel vmItemImport = null;
            // Both builders are filled by the background task. They are read on the UI thread
            // after ShowWaitDialog returns.
            StringBuilder sbError = new StringBuilder();
            StringBuilder sbNegativeMargin = new StringBuilder();

            
            // The workbook is read again from disk rather than reusing the load-time data, so each
            // row's current cell values are converted.
            Task.Run(() =>
            {
                try
                {
                    using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(SelectedFileName)))
                    {
                        if (excelPackage.Workbook != null && excelPackage.Workbook.Worksheets != null)
                        {
                            ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.FirstOrDefault();
                            if (worksheet != null)
                            {
                                // Every row is read across the full used width of the sheet. That
                                // way, the column positions in colMap index directly into each
                                // row's list.
                                int colCount = worksheet.Dimension.End.Column;
                                int rowCount = worksheet.Dimension.End.Row;
                                List<string> stringValueList = null;
                                // Rows are 1-based. Row 1 is the header row the mapping was built
                                // from, and it is skipped only when the checkbox is ticked.
                                // Otherwise it is imported like any data row.
                                for (int row = 1; row <= rowCount; row++)
                                {
                                    //if skip first row is checked and row is 1, then dont read the line
                                    if (row == 1 && skipFirstRow)
                                    {
                                        continue;
                                    }
                                    stringValueList = new List<string>();
                                    for (int col = 1; col <= colCount; col++)
                                    {
                                        // Empty cells become empty strings, so the list length
                                        // always equals colCount. For a four-column sheet, a row
                                        // with only A and C filled gives ["a","","c",""].
                                        stringValueList.Add(CTypeHelper.ToStr(worksheet.Cells[row, col].Value, string.Empty));
                                    }

                                    // The converter picks each field out of the row's list using
                                    // colMap. Rows it reports as invalid are skipped below without
                                    // any log entry.
                                    vmItemImport = new CImportItemViewModel().ToItemImportViewModelEx(stringValueList, colMap);

                                    if (vmItemImport.IsValid)
                                    {
                                        WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmItemImport.ItemName));

                                        // The item type chosen by the caller overrides whatever
                                        // the converter set.
                                        vmItemImport.ItemType = SelectedItemsType;
                                        // The out item is reset for each row. Otherwise a row that
                                        // produces no item would reuse the previous row's item for
                                        // the price and margin checks below.
                                        importItem = null;
                                        enReturnCode retVal = CClientContext.Current.LinkedPOS.ImportItem(vmItemImport, ref importItem, false);

                                        if (retVal != enReturnCode.ERR_SUCCESS)
                                        {
                                            // A failed row goes both to the daily log file and to
                                            // the error text shown afterwards. The format is the
                                            // return code in brackets, followed by the row's cell
                                            // values joined with commas. Commas inside cell values
                                            // are not escaped.
                                            File.AppendAllText(logFileName, string.Format("[{0}] [{1}]", retVal.ToString(), string.Join(",", stringValueList)) + Environment.NewLine);
                                            sbError.AppendLine(string.Format("[{0}] [{1}]", retVal.ToString(), string.Join(",", stringValueList)));
                                        }

                                        // The item returned by the import call, when present, gets
                                        // its derived purchase values recomputed from its per-unit
                                        // price and percentages. These values feed the margin
                                        // check below.
                                        if (importItem != null)
                                        {
                                            // A zero discount skips the arithmetic, so the
                                            // after-discount price is exactly the unit price.
                                            if(importItem.PurchasePriceDiscountPercent == 0)
                                            {
                                                importItem.PurchasePriceDiscountAmount = 0;
                                                importItem.PurchasePricePerUnitAfterDiscount = importItem.PurchasePricePerUnit;
                                            }
                                            else
                                            {
                                                // The discount amount is the percentage applied to
                                                // the unit price, rounded to the locale's amount
                                                // decimals. For example, price 200 with 10 percent
                                                // gives (200 / 100) * 10 = 20, so the price after
                                                // discount is 180.
                                                importItem.PurchasePriceDiscountAmount = Math.Round((importItem.PurchasePricePerUnit / 100) * importItem.PurchasePriceDiscountPercent, CLocale.DigitsAfterDecimalInAmount);
                                                importItem.PurchasePricePerUnitAfterDiscount = Math.Round(importItem.PurchasePricePerUnit - importItem.PurchasePriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                                            }

                                            // A zero tax percentage carries the after-discount
                                            // price through unchanged.
                                            if(importItem.PurchasePriceTaxPercent == 0)
                                            {
                                                importItem.PurchasePriceTaxAmount = 0;
                                                importItem.PurchasePriceAfterTax = importItem.PurchasePricePerUnitAfterDiscount;
                                            }
                                            else
                                            {
                                                // Tax is the percentage applied to the
                                                // after-discount price, rounded to the locale's
                                                // amount decimals. For example, 180 with 5 percent
                                                // gives (180 / 100) * 5 = 9.
                                                importItem.PurchasePriceTaxAmount = Math.Round((importItem.PurchasePricePerUnitAfterDiscount / 100) * importItem.PurchasePriceTaxPercent, CLocale.DigitsAfterDecimalInAmount);
                                                importItem.PurchasePriceAfterTax = importItem.PurchasePricePerUnitAfterDiscount - importItem.PurchasePriceTaxAmount;
                                            }

                                            // A selling price of zero or less is handled
                                            // separately, so the margin formula below never
                                            // divides by zero. The margin is then the negated
                                            // purchase price after tax.
                                            if(importItem.SellingPricePerUnit <= 0)
                                            {
                                                importItem.Margin = importItem.PurchasePriceAfterTax * -1; //as selling price is zero
                                            }
                                            else
                                            {
                                                // The margin is a percentage of the selling price.
                                                // For example, selling price 250 with purchase price
                                                // after tax 200 gives ((250 - 200) / 250) * 100 =
                                                // 20.
                                                importItem.Margin = ((importItem.SellingPricePerUnit - importItem.PurchasePriceAfterTax) / importItem.SellingPricePerUnit) * 100; //otherwise calculate normal margin
                                            }

                                            // Negative margins are only collected for display
                                            // after the import. They are not written to the log
                                            // file and do not stop the import of the row.
                                            if(importItem.Margin < 0)
                                            {
                                                sbNegativeMargin.AppendLine(string.Format("[{0}] [{1}]", "ERR_INCORRECT_MARGIN", string.Join(",", stringValueList)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The cache is refreshed once, after all rows are processed, using the current
                    // language's two-letter ISO code. The rest of the application then sees the
                    // new items.
                    CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);

                    // The wait dialog belongs to the UI thread, so hiding it is marshalled back
                    // through InvokeUIMethod.
                    CUtility.InvokeUIMethod(FindForm(), delegate
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
                catch (Exception ex)
                {
                    // Something went wrong...
                    CLoggingHelper.INSTANCE.Write(ex);
                    // Any exception ends the whole loop. Rows already imported stay imported, and
                    // the exception is written to the application log before the user sees a
                    // generic message.
                    CUtility.InvokeUIMethod(this, delegate
                    {

                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));

                    });
                }
                finally
                {
                    // Make sure the wait dialog gets hidden even if there is an exception.

                    CUtility.InvokeUIMethod(FindForm(), delegate
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });



            // The wait dialog is shown after the task has been started. The task updates its
            // message per item and hides it when done.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // Import failures collected by the task are shown in a log viewer, one line per failed
            // row.
            if(sbError.Length > 0)
            {
                using (ViewLogDialog viewLogDialog = new ViewLogDialog() { LogText = sbError.ToString() })
                {
                    viewLogDialog.ShowDialog();
                }

                // The builder is emptied and dropped once its text has been shown.
                sbError.Clear();
                sbError.Length = 0;
                sbError = null;
            }

            // Rows whose recomputed margin came out negative are listed in a second viewer,
            // separate from the import failures.
            if(sbNegativeMargin.Length > 0)
            {
                using (ViewLogDialog viewLogDialog = new ViewLogDialog() { LogText = sbNegativeMargin.ToString() })
                {
                    viewLogDialog.ShowDialog();
                }

                sbNegativeMargin.Clear();
                sbNegativeMargin.Length = 0;
                sbNegativeMargin = null;
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller, whether
            // or not any rows failed.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog with Cancel. Nothing is imported, because the import runs only from
        /// the Import button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

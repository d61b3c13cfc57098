/*
 * Lets the user map the columns of an Excel workbook's first worksheet onto 31 supplier fields,
 * then imports each data row as a supplier account. On Load, the header row is read into
 * m_Line1Tokens and one grid row is added per field. PreparingColoumnsMapping then pairs field k
 * with sheet column k by default and fills a hidden combo box with the header texts. Clicking a
 * mapping cell moves that combo over the cell, and picking an entry stores its text and list index
 * in the cell. The Import button turns each cell's Tag into a 0-based column index and imports the
 * rows on a background task while a wait dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.LinkedPOS;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using OfficeOpenXml;
using System.IO;
using ElteRio.LinkedPOS.Exceptions;
using System.ServiceProcess;
using System.Threading.Tasks;

namespace ElteRio.LinkedPOS
{
    public partial class ImportSuppliersFromExcelSheetDialog : ThemedForm
    {
        /// <summary>
        /// Each constant is the position of a field's row in dgvColumnMapping and also that field's
        /// key in the colMap built by btnImport_Click. The values must match the order in which
        /// Load adds the rows, 0 through 30, so all 31 fields line up.
        /// </summary>
        public const int ROW_INDEX_ACCOUNT_NUMBER = 0;
        /// <summary>
        /// Supplier name is the one field btnImport_Click will not import without: key 1 in colMap
        /// must hold a column index of 0 or more.
        /// </summary>
        public const int ROW_INDEX_SUPPLIER_NAME = 1;
        public const int ROW_INDEX_CONTACT_PERSON_NAME = 2;
        public const int ROW_INDEX_CONTACT_PERSON_MOBILE = 3;
        public const int ROW_INDEX_PHONE = 4;
        public const int ROW_INDEX_OFFICE_NUMBER = 5;
        public const int ROW_INDEX_FAX = 6;
        public const int ROW_INDEX_EMAIL = 7;
        public const int ROW_INDEX_STATUS = 8;
        public const int ROW_INDEX_REGISTRATION_NUMBER = 9;
        /// <summary>
        /// From here on, PreparingColoumnsMapping uses these names both as a row index and as the
        /// next row's default Tag. So ROW_INDEX_NTN (10) is also the Tag for row 9.
        /// </summary>
        public const int ROW_INDEX_NTN = 10;
        public const int ROW_INDEX_STRN = 11;
        public const int ROW_INDEX_WITHHOLDING_TAX = 12;
        public const int ROW_INDEX_TAX_STATUS = 13;
        public const int ROW_INDEX_ADDRESS = 14;
        public const int ROW_INDEX_CITY = 15;
        public const int ROW_INDEX_AREA_DISTRICT = 16;
        public const int ROW_INDEX_STATE = 17;
        public const int ROW_INDEX_ZIPCODE = 18;
        public const int ROW_INDEX_COUNTRY = 19;
        public const int ROW_INDEX_BANK_ACCOUNT_TITLE = 20;
        public const int ROW_INDEX_BANK_ACCOUNT_NUMBER = 21;
        public const int ROW_INDEX_IBAN = 22;
        public const int ROW_INDEX_BANK_NAME = 23;
        public const int ROW_INDEX_BRANCH_CODE = 24;
        public const int ROW_INDEX_BRANCH_ADDRESS = 25;
        public const int ROW_INDEX_PAYMENT_PERIOD = 26;
        public const int ROW_INDEX_PAYMENT_RECEIVING_METHOD = 27;
        public const int ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME = 28;
        public const int ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC = 29;
        /// <summary>
        /// Last row, index 30; its default Tag is written as the literal 31, one past this value.
        /// </summary>
        public const int ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL = 30;

        /// <summary>
        /// Header texts from row 1 of the first worksheet, one per column from column 1 to the last
        /// column of the used range. It stays null when the file cannot be read, which is how Load
        /// decides whether to build the mapping.
        /// </summary>
        string[] m_Line1Tokens;
        /// <summary>
        /// Single drop-down reused as an in-place editor for every mapping cell. Its Tag holds the
        /// DataGridViewCell currently being edited. Its item index equals the 1-based sheet column,
        /// with index 0 as the blank "no column" entry.
        /// </summary>
        ComboBox m_ExternalColumns;

        public string SelectedSourceType { get; set; } = "";
        /// <summary>
        /// Path of the workbook to import. It has to be set before the form is shown, because both
        /// Load and the import task open it with EPPlus; left empty, opening throws and Load
        /// reports a read error.
        /// </summary>
        public string SelectedFileName { get; set; } = "";

        /// <summary>
        /// Builds the designer controls, then creates the one combo editor shared by all mapping
        /// cells.
        /// </summary>
        public ImportSuppliersFromExcelSheetDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);

            // DropDownList stops the user from typing free text, so every choice is one of the
            // items PreparingColoumnsMapping adds. It starts hidden and only appears when a
            // mapping cell is clicked.
            m_ExternalColumns = new ComboBox() { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList, Visible = false };
            // Adding it to the grid's own Controls puts it in the grid's coordinate space, the
            // same space GetCellDisplayRectangle returns, so dgvColumnMapping_CellClick can place
            // it over a cell without converting points.
            this.dgvColumnMapping.Controls.Add(m_ExternalColumns);
            // One handler serves every cell; the combo's Tag at the moment of the change decides
            // which cell receives the choice.
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
        }

        /// <summary>
        /// Reads the header row, builds the 31 field rows, then applies the default positional
        /// mapping. The rows are added even when reading fails, so the user still sees the field
        /// list, but the Import button is then disabled.
        /// </summary>
        private void ImportSuppliersFromExcelSheetDialog_Load(object sender, EventArgs e)
        {
            // The designer also raises Load; returning here keeps it from opening a workbook at
            // design time.
            if (DesignMode)
                return;

            // Any exception while opening or reading the workbook ends in the catch below, with
            // m_Line1Tokens left unset.
            try
            {
                // The package is disposed as soon as the header row has been read; the import task
                // opens the file again on its own.
                using (ExcelPackage workbook = new ExcelPackage(new FileInfo(this.SelectedFileName)))
                {
                    if (workbook.Workbook != null && workbook.Workbook.Worksheets != null)
                    {
                        // Only the first worksheet is used, here and in the import; other sheets
                        // in the workbook are never read.
                        ExcelWorksheet worksheet = workbook.Workbook.Worksheets.FirstOrDefault();
                        if (worksheet != null)
                        {
                            // Dimension.End.Column is the last column of the used range, and
                            // EPPlus cells are 1-based, so the loop runs from 1 to that column.
                            // Example: headers in A1:E1 give colCount 5 and five tokens, with an
                            // empty string for any blank header cell inside that range.
                            int colCount = worksheet.Dimension.End.Column;
                            List<string> tokens = new List<string>();
                            for (int i = 1; i <= colCount; i++)
                            {
                                // Only row 1 is read here, with string.Empty as the fallback for
                                // empty cells. Every column yields a token, and token i belongs to
                                // sheet column i + 1.
                                tokens.Add(CTypeHelper.ToStr(worksheet.Cells[1, i].Value, string.Empty));
                            }
                            // Stored as an array indexed by 0-based column, the numbering that
                            // both the combo list and the default mapping rely on.
                            m_Line1Tokens = tokens.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // Shown when opening or reading throws.
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                // Disabling Import keeps btnImport_Click from running against a file that failed
                // to open.
                this.btnImport.Enabled = false;
            }

            // Also reached after an exception, because the catch leaves the array null. A workbook
            // that opens without error but has no worksheet is only caught here.
            if (m_Line1Tokens == null || m_Line1Tokens.Length == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                this.btnImport.Enabled = false;
            }

            // These three variables are reused for every field row below. Each block creates fresh
            // objects before adding them, so no cell is shared between rows.
            DataGridViewRow dgvRow = null;
            DataGridViewTextBoxCell dgvCell = null;
            DataGridViewTextBoxCell dgvDropdownCell = null;

            // Each block adds one row: column 0 holds the field label, column 1 an empty cell that
            // later shows the chosen sheet header. The blocks must stay in ROW_INDEX order; this
            // first one becomes row 0, ROW_INDEX_ACCOUNT_NUMBER.
            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("ACCOUNT_NO", "Account Number");
            // The gray Control back colour marks the label column, which the designer makes
            // read-only and frozen.
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            // This second cell is a plain text box cell, not a combo cell. Selection happens
            // through m_ExternalColumns laid over it, and the ExternlaColumns column is read-only,
            // so the cell cannot be typed into.
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            // Rows.Add appends, so each row's index equals the number of rows added before it.
            this.dgvColumnMapping.Rows.Add(dgvRow);

            // Row 1, ROW_INDEX_SUPPLIER_NAME, the one field that must be mapped before import.
            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("SUPPLIER_NAME", "Supplier Name");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("CONTACT_PERSON_NAME", "Contact Person Name");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("CONTACT_PERSON_MOBILE", "Contact Person Mobile");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("PHONE", "Phone");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("OFFICE_NUMBER", "Office Number");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("FAX", "Fax");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("EMAIL", "Email");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("STATUS", "Status");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            // Row 9 is reached through ROW_INDEX_REGISTRATION_NUMBER, although its label key is
            // REGISTRATION_DOCUMENT_NUMBER.
            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("REGISTRATION_DOCUMENT_NUMBER", "Registration Document Number");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("NTN", "NTN");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("STRN", "STRN");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("WITHHOLDING_TAX", "Withholding Tax");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("TAX_STATUS", "Tax Status");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("ADDRESS", "Address");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("CITY", "City");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            // Row 16 is reached through ROW_INDEX_AREA_DISTRICT.
            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("DISTRICT", "District");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("STATE_OR_PROVINCE", "State Or Province");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Postal Code");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("COUNTRY", "Country");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("BANK_ACCOUNT_TITLE", "Bank Account Title");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("BANK_ACCOUNT_NUMBER", "Bank Account Number");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("IBAN", "IBAN");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("BANK_NAME", "Bank Name");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("BRANCH_CODE", "Branch Code");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("BRANCH_ADDRESS", "Branch Address");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("PAYMENT_PERIOD", "Payment Period");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("PAYMENT_RECEIVING_METHOD", "Payment Receiving Method");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("PAYMENT_RECEIVING_PERSON_NAME", "Payment Receiving Person Name");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("PAYMENT_RECEIVING_PERSON_CNIC", "Payment Receiving Person CNIC");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            // Row 30, the last one, paired with ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL. A new
            // field needs both a row after this one and a new constant after that one.
            dgvRow = new DataGridViewRow();
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = CLocale.GetTextByName("ORDER_RECEIVING_REFERENCE_TOOL", "Order Receiving Reference Tool");
            dgvCell.Style.BackColor = System.Drawing.SystemColors.Control;

            dgvRow.Cells.Add(dgvCell);
            dgvDropdownCell = new DataGridViewTextBoxCell();
            dgvRow.Cells.Add(dgvDropdownCell);
            this.dgvColumnMapping.Rows.Add(dgvRow);

            // Only when the header row was read does the grid get a default mapping and the combo
            // list get items. Otherwise every column-1 cell keeps a null Tag and the combo stays
            // empty.
            if (m_Line1Tokens != null && m_Line1Tokens.Length > 0)
            {
                PreparingColoumnsMapping(m_Line1Tokens);
            }
        }

        /// <summary>
        /// Pairs field row k with sheet column k by default. The cell shows tokens[k], and its Tag
        /// becomes k + 1, the combo index of that column, or 0 (the blank entry) when the sheet has
        /// fewer columns. The method then refills m_ExternalColumns so its items use the same
        /// numbering as those Tags.
        /// </summary>
        void PreparingColoumnsMapping(string[] tokens)
        {
            // An empty or null token array leaves the grid and the combo untouched.
            if (tokens == null || tokens.Length == 0)
                return;

            if (tokens != null && tokens.Length > 0)
            {
                // Example: with three header tokens, rows 0 to 2 show those headers with Tags 1, 2
                // and 3. Rows 3 to 30 show an empty string with Tag 0, which btnImport_Click turns
                // into column -1, meaning unmapped.
                this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Value = tokens.Length > 0 ? tokens[0] : "";
                // The Tag is the combo index, not the 0-based column. Every row follows the same
                // pattern: Tag = row index + 1 when tokens.Length exceeds the row index, otherwise
                // 0.
                this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Tag = tokens.Length > 0 ? 1 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_SUPPLIER_NAME].Cells[1].Value = tokens.Length > 1 ? tokens[1] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_SUPPLIER_NAME].Cells[1].Tag = tokens.Length > 1 ? 2 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_CONTACT_PERSON_NAME].Cells[1].Value = tokens.Length > 2 ? tokens[2] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_CONTACT_PERSON_NAME].Cells[1].Tag = tokens.Length > 2 ? 3 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_CONTACT_PERSON_MOBILE].Cells[1].Value = tokens.Length > 3 ? tokens[3] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_CONTACT_PERSON_MOBILE].Cells[1].Tag = tokens.Length > 3 ? 4 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Value = tokens.Length > 4 ? tokens[4] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Tag = tokens.Length > 4 ? 5 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_OFFICE_NUMBER].Cells[1].Value = tokens.Length > 5 ? tokens[5] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_OFFICE_NUMBER].Cells[1].Tag = tokens.Length > 5 ? 6 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Value = tokens.Length > 6 ? tokens[6] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Tag = tokens.Length > 6 ? 7 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Value = tokens.Length > 7 ? tokens[7] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Tag = tokens.Length > 7 ? 8 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_STATUS].Cells[1].Value = tokens.Length > 8 ? tokens[8] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_STATUS].Cells[1].Tag = tokens.Length > 8 ? 9 : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_REGISTRATION_NUMBER].Cells[1].Value = tokens.Length > 9 ? tokens[9] : "";
                // From here the Tag is written through the next constant's name, whose value is
                // still this row's index plus one: ROW_INDEX_NTN is 10 for row 9.
                this.dgvColumnMapping.Rows[ROW_INDEX_REGISTRATION_NUMBER].Cells[1].Tag = tokens.Length > 9 ? ROW_INDEX_NTN : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_NTN].Cells[1].Value = tokens.Length > ROW_INDEX_NTN ? tokens[ROW_INDEX_NTN] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_NTN].Cells[1].Tag = tokens.Length > ROW_INDEX_NTN ? ROW_INDEX_STRN : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_STRN].Cells[1].Value = tokens.Length > ROW_INDEX_STRN ? tokens[ROW_INDEX_STRN] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_STRN].Cells[1].Tag = tokens.Length > ROW_INDEX_STRN ? ROW_INDEX_WITHHOLDING_TAX : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_WITHHOLDING_TAX].Cells[1].Value = tokens.Length > ROW_INDEX_WITHHOLDING_TAX ? tokens[ROW_INDEX_WITHHOLDING_TAX] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_WITHHOLDING_TAX].Cells[1].Tag = tokens.Length > ROW_INDEX_WITHHOLDING_TAX ? ROW_INDEX_TAX_STATUS : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_TAX_STATUS].Cells[1].Value = tokens.Length > ROW_INDEX_TAX_STATUS ? tokens[ROW_INDEX_TAX_STATUS] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_TAX_STATUS].Cells[1].Tag = tokens.Length > ROW_INDEX_TAX_STATUS ? ROW_INDEX_ADDRESS : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Value = tokens.Length > ROW_INDEX_ADDRESS ? tokens[ROW_INDEX_ADDRESS] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Tag = tokens.Length > ROW_INDEX_ADDRESS ? ROW_INDEX_CITY : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Value = tokens.Length > ROW_INDEX_CITY ? tokens[ROW_INDEX_CITY] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag = tokens.Length > ROW_INDEX_CITY ? ROW_INDEX_AREA_DISTRICT : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_AREA_DISTRICT].Cells[1].Value = tokens.Length > ROW_INDEX_AREA_DISTRICT ? tokens[ROW_INDEX_AREA_DISTRICT] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_AREA_DISTRICT].Cells[1].Tag = tokens.Length > ROW_INDEX_AREA_DISTRICT ? ROW_INDEX_STATE : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Value = tokens.Length > ROW_INDEX_STATE ? tokens[ROW_INDEX_STATE] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag = tokens.Length > ROW_INDEX_STATE ? ROW_INDEX_ZIPCODE : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Value = tokens.Length > ROW_INDEX_ZIPCODE ? tokens[ROW_INDEX_ZIPCODE] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag = tokens.Length > ROW_INDEX_ZIPCODE ? ROW_INDEX_COUNTRY : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Value = tokens.Length > ROW_INDEX_COUNTRY ? tokens[ROW_INDEX_COUNTRY] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag = tokens.Length > ROW_INDEX_COUNTRY ? ROW_INDEX_BANK_ACCOUNT_TITLE : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_BANK_ACCOUNT_TITLE].Cells[1].Value = tokens.Length > ROW_INDEX_BANK_ACCOUNT_TITLE ? tokens[ROW_INDEX_BANK_ACCOUNT_TITLE] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_BANK_ACCOUNT_TITLE].Cells[1].Tag = tokens.Length > ROW_INDEX_BANK_ACCOUNT_TITLE ? ROW_INDEX_BANK_ACCOUNT_NUMBER : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_BANK_ACCOUNT_NUMBER].Cells[1].Value = tokens.Length > ROW_INDEX_BANK_ACCOUNT_NUMBER ? tokens[ROW_INDEX_BANK_ACCOUNT_NUMBER] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_BANK_ACCOUNT_NUMBER].Cells[1].Tag = tokens.Length > ROW_INDEX_BANK_ACCOUNT_NUMBER ? ROW_INDEX_IBAN : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_IBAN].Cells[1].Value = tokens.Length > ROW_INDEX_IBAN ? tokens[ROW_INDEX_IBAN] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_IBAN].Cells[1].Tag = tokens.Length > ROW_INDEX_IBAN ? ROW_INDEX_BANK_NAME : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_BANK_NAME].Cells[1].Value = tokens.Length > ROW_INDEX_BANK_NAME ? tokens[ROW_INDEX_BANK_NAME] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_BANK_NAME].Cells[1].Tag = tokens.Length > ROW_INDEX_BANK_NAME ? ROW_INDEX_BRANCH_CODE : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_BRANCH_CODE].Cells[1].Value = tokens.Length > ROW_INDEX_BRANCH_CODE ? tokens[ROW_INDEX_BRANCH_CODE] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_BRANCH_CODE].Cells[1].Tag = tokens.Length > ROW_INDEX_BRANCH_CODE ? ROW_INDEX_BRANCH_ADDRESS : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_BRANCH_ADDRESS].Cells[1].Value = tokens.Length > ROW_INDEX_BRANCH_ADDRESS ? tokens[ROW_INDEX_BRANCH_ADDRESS] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_BRANCH_ADDRESS].Cells[1].Tag = tokens.Length > ROW_INDEX_BRANCH_ADDRESS ? ROW_INDEX_PAYMENT_PERIOD : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_PERIOD].Cells[1].Value = tokens.Length > ROW_INDEX_PAYMENT_PERIOD ? tokens[ROW_INDEX_PAYMENT_PERIOD] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_PERIOD].Cells[1].Tag = tokens.Length > ROW_INDEX_PAYMENT_PERIOD ? ROW_INDEX_PAYMENT_RECEIVING_METHOD : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_METHOD].Cells[1].Value = tokens.Length > ROW_INDEX_PAYMENT_RECEIVING_METHOD ? tokens[ROW_INDEX_PAYMENT_RECEIVING_METHOD] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_METHOD].Cells[1].Tag = tokens.Length > ROW_INDEX_PAYMENT_RECEIVING_METHOD ? ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME].Cells[1].Value = tokens.Length > ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME ? tokens[ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME].Cells[1].Tag = tokens.Length > ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME ? ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC].Cells[1].Value = tokens.Length > ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC ? tokens[ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC] : "";
                this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC].Cells[1].Tag = tokens.Length > ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC ? ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL : 0;

                this.dgvColumnMapping.Rows[ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL].Cells[1].Value = tokens.Length > ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL ? tokens[ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL] : "";
                // 31 is the combo index of the 31st sheet column. Sheet columns beyond the 31st
                // get no default row but can still be picked in the combo.
                this.dgvColumnMapping.Rows[ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL].Cells[1].Tag = tokens.Length > ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL ? 31 : 0;

            }

            // Clear resets the selection to -1, and the change handler ignores a negative index,
            // so no cell is written while the list is rebuilt.
            m_ExternalColumns.Items.Clear();
            // Index 0 is the blank entry with Value 0; choosing it stores Tag 0 in the cell and so
            // unmaps the field.
            m_ExternalColumns.Items.Add((new CListBoxInt32Item { Text = "", Value = 0 }));

            // One item per header token, in sheet column order.
            for (int i = 0; i < tokens.Length; i++)
            {
                // Each header becomes the item at index i + 1 with Value i + 1, so an item's
                // index, its Value and its 1-based sheet column all match. Example: tokens[2], the
                // header of column C, is item 3.
                m_ExternalColumns.Items.Add((new CListBoxInt32Item { Text = tokens[i], Value = i + 1 }));
            }
        }

        /// <summary>
        /// Opens the shared combo over a clicked mapping cell and preselects the column that cell
        /// currently holds.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 1, the mapping column, opens the editor; a header click has RowIndex -1
            // and is excluded.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {

                // With cutOverflow true, the rectangle covers only the visible part of the cell,
                // so the combo fits a partly scrolled cell as shown.
                Rectangle rect = this.dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

                // Size and location are set on every click because the same combo serves all rows.
                m_ExternalColumns.Size = new Size(rect.Width, rect.Height);
                m_ExternalColumns.Location = new Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                // The target cell is stored before SelectedIndex is set below. If that assignment
                // raises SelectedIndexChanged, the handler writes into this cell and not into the
                // one edited before.
                m_ExternalColumns.Tag = this.dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The cell's Tag is the combo index set by PreparingColoumnsMapping or chosen
                // earlier. -1 is the fallback for a Tag that was never set, as when the header row
                // could not be read.
                int matchingIndex = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;

                // A negative value leaves the combo's current selection as it is.
                if (matchingIndex >= 0)
                {
                    m_ExternalColumns.SelectedIndex = matchingIndex;
                }

                // Setting SelectedIndex to a different value raises SelectedIndexChanged, and that
                // handler hides the combo. Making it visible again here keeps the editor open
                // after the preselection.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Commits the combo's choice into the cell held in its Tag, then hides the editor.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index (as after Items.Clear) or a Tag that is not a cell is ignored.
            // Nothing is written until dgvColumnMapping_CellClick has picked a target.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                // This writes into the mapping cell that dgvColumnMapping_CellClick stored in the
                // combo's Tag.
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                // The cell now shows the header text and keeps the index as its Tag. Choosing the
                // blank entry stores empty text and Tag 0, which later reads as unmapped.
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Turns the mapping into field-to-column pairs and checks that the supplier name is
        /// mapped. It then writes a log header and starts the row import on a background task
        /// before closing the dialog with OK.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Keys are the fields' row indexes; values are the 0-based sheet columns used to index
            // each row's token list. The whole map is passed to ToSupplierImportViewModel for
            // every row.
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            // Each value is the cell's Tag minus one: Tag 3 gives column 2, the third sheet
            // column. Tag 0, the blank entry, gives -1, and a Tag never set falls back to -1 and
            // so gives -2.
            colMap[0] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Tag, -1).Value - 1;
            colMap[1] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_SUPPLIER_NAME].Cells[1].Tag, -1).Value - 1;
            colMap[2] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_CONTACT_PERSON_NAME].Cells[1].Tag, -1).Value - 1;
            colMap[3] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_CONTACT_PERSON_MOBILE].Cells[1].Tag, -1).Value - 1;
            colMap[4] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Tag, -1).Value - 1;
            colMap[5] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_OFFICE_NUMBER].Cells[1].Tag, -1).Value - 1;
            colMap[6] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Tag, -1).Value - 1;
            colMap[7] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Tag, -1).Value - 1;
            colMap[8] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_STATUS].Cells[1].Tag, -1).Value - 1;
            colMap[9] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_REGISTRATION_NUMBER].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_NTN] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_NTN].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_STRN] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_STRN].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_WITHHOLDING_TAX] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_WITHHOLDING_TAX].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_TAX_STATUS] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_TAX_STATUS].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ADDRESS] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_CITY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_AREA_DISTRICT] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_AREA_DISTRICT].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_STATE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ZIPCODE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_COUNTRY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_BANK_ACCOUNT_TITLE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_BANK_ACCOUNT_TITLE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_BANK_ACCOUNT_NUMBER] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_BANK_ACCOUNT_NUMBER].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_IBAN] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_IBAN].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_BANK_NAME] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_BANK_NAME].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_BRANCH_CODE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_BRANCH_CODE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_BRANCH_ADDRESS] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_BRANCH_ADDRESS].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_PAYMENT_PERIOD] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_PERIOD].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_PAYMENT_RECEIVING_METHOD] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_METHOD].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_PERSON_NAME].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_PAYMENT_RECEIVING_PERSON_CNIC].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ORDER_RECEIVING_FEFERENCE_TOOL].Cells[1].Tag, -1).Value - 1;

            // Only key 1, the Supplier Name row, is required here. A value below 0 means blank or
            // never set, and the method returns before any log line is written or any task is
            // started.
            if (colMap[1] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import."));
                return;
            }


            // The checkbox is read here on the UI thread and captured as a bool by the task below,
            // which never touches the control.
            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;
            // One log file per calendar day, named with the day-month-year date, in a Logs folder
            // under the application directory; every run that day appends to it. AppendAllText
            // creates the file when it is missing but needs the Logs folder to exist already.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", $"Suppliers_Import_{DateTime.Now.ToString("dd-MM-yyyy")}.log");
            // These separator lines are written on the UI thread before the task starts, marking
            // where this run's entries begin in the shared daily log.
            File.AppendAllText(logFileName, $"*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, $"******************STARTING TO IMPORT SUPPLIERS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, $"*******************************************************************************************" + Environment.NewLine);
            // Declared outside the lambda and replaced with a new view model for each row inside
            // it.
            CImportAccountViewModel vmSupplierImport = null;

            // The task is started and not awaited. The UI thread goes on to show the wait dialog
            // and set the dialog result while rows are still being imported.
            Task.Run(
                () =>
            {
                try
                {
                    // The workbook is opened a second time, independently of Load, so the data
                    // rows are read from the file as it is at import time.
                    using (ExcelPackage workbook = new ExcelPackage(new FileInfo(this.SelectedFileName)))
                    {

                        if (workbook.Workbook != null && workbook.Workbook.Worksheets != null)
                        {
                            // Same first worksheet that Load took the header row from.
                            ExcelWorksheet worksheet = workbook.Workbook.Worksheets.FirstOrDefault();
                            if (worksheet != null)
                            {
                                // Both bounds come from the used range; the loops below are
                                // 1-based like EPPlus cells.
                                int colCount = worksheet.Dimension.End.Column;
                                int rowCount = worksheet.Dimension.End.Row;
                                List<string> tokens = null;
                                enReturnCode createResult;

                                // Each row from 1 to the last used row is read in full. When
                                // skipFirstRow is set, row 1 is passed over so the header is not
                                // imported as a supplier.
                                for (int i = 1; i <= rowCount; i++)
                                {
                                    if (i == 1 && skipFirstRow)
                                        continue;
                                    // A new list per row, holding one entry for each column from 1
                                    // to colCount. Empty cells become empty strings, so token
                                    // index j - 1 always matches the 0-based column that colMap
                                    // holds. Example: a colMap value of 2 reads column C.
                                    tokens = new List<string>();
                                    for (int j = 1; j <= colCount; j++)
                                    {
                                        tokens.Add(CTypeHelper.ToStr(worksheet.Cells[i, j].Value, string.Empty));
                                    }
                                    // The view model is built from the whole row and the full map;
                                    // which fields it fills and how it decides validity belong to
                                    // CImportAccountViewModel.
                                    vmSupplierImport = new CImportAccountViewModel().ToSupplierImportViewModel(tokens, colMap);

                                    // Rows the view model reports as not valid are skipped without
                                    // a log entry.
                                    if (vmSupplierImport.IsValid)
                                    {
                                        // The account type is set after building, so each imported
                                        // account is recorded as a supplier.
                                        vmSupplierImport.AccountType = enAccountType.Supplier;

                                        // The wait dialog text is updated with the supplier name
                                        // before each import call, so it names the row being sent.
                                        WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_IMPORTING_SUPPLIER", "Importing Supplier {0}. Please wait..."), vmSupplierImport.SupplierName));
                                        // Successful imports are not logged; only a result other
                                        // than Success writes a line below.
                                        createResult = CClientContext.Current.LinkedPOS.ImportAccount(vmSupplierImport);
                                        if (createResult != enReturnCode.Success)
                                        {
                                            // An existing account number gets its own message.
                                            // Each failed row is logged with its raw tokens joined
                                            // by commas, so the line can be matched back to the
                                            // sheet.
                                            if (createResult == enReturnCode.ERR_ACCOUNT_NUMBER_EXISTS)
                                            {
                                                File.AppendAllText(logFileName, $"Account Number already exists. [{String.Join(",", tokens)}]" + Environment.NewLine);
                                            }
                                            else
                                            {
                                                // Any other failure code is written by its enum
                                                // name.
                                                File.AppendAllText(logFileName, $"[{createResult.ToString()}] [{String.Join(",", tokens)}]" + Environment.NewLine);
                                            }
                                        }
                                    }


                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception stops the remaining rows; it is written through CLoggingHelper
                    // and then reported to the user.
                    CLoggingHelper.INSTANCE.Write(ex);
                    // Handed to CUtility.InvokeUIMethod with this form instead of being shown
                    // directly, since this code runs on a thread-pool thread.
                    CUtility.InvokeUIMethod(this, () => { Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_SUPPLIER_LIST", "Error occurred during import of Suppliers List.")); });

                }
                finally
                {
                    // This is the only place that hides the wait dialog shown below, whether the
                    // import ends normally or by an exception. It runs on the UI thread, so it
                    // cannot run before that dialog is shown.
                    CUtility.InvokeUIMethod(this, () => { WaitDialog.HideWaitDialog(); });
                }
            }


            );

            // Shown after the task has been started. Title and message use the same
            // INFO_PLEASE_WAIT text, and the task replaces the message for each supplier.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

            // Set unconditionally once the import has started, so the dialog returns OK whether or
            // not any row later succeeds. Failures show only in the daily log or the error
            // message.
            DialogResult = DialogResult.OK;
        }



        /// <summary>
        /// Closes the dialog without reading the mapping or opening the workbook.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it, and the caller receives Cancel.
            DialogResult = DialogResult.Cancel;
        }
    }
}

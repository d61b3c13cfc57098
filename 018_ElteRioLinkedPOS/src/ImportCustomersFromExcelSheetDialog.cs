/*
 * Maps a spreadsheet's columns onto customer account fields and imports each data row as a
 * customer. On load, the first row of the workbook's first sheet is read into m_Line1Tokens. It
 * fills a two-column grid of fourteen fields and pairs each field with the column at the same
 * position. Clicking a cell in the second column opens one shared drop-down over that cell, and
 * the chosen list index is stored in the cell's Tag. On Import, those Tags become a
 * field-to-column map, and a background task reads every row, builds an account view model from
 * it, and imports it while a wait dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using OfficeOpenXml;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    public partial class ImportCustomersFromExcelSheetDialog : ThemedForm
    {
        /// <summary>
        /// Each constant is three things at once: the grid row of a field, the key of that field in
        /// the column map built on Import, and the sheet column (zero-based) paired with the field
        /// by default. The rows in the Load handler are added in this same order, so a new field
        /// needs a constant, a row and a colMap entry in matching positions.
        /// </summary>
        public const int ROW_INDEX_ACCOUNT_NUMBER = 0;
        public const int ROW_INDEX_ACCOUNT_NAME = 1;
        public const int ROW_INDEX_GENDER = 2;
        public const int ROW_INDEX_IDENTITY_TYPE = 3;
        public const int ROW_INDEX_IDENTITY_NUMBER = 4;
        public const int ROW_INDEX_EMAIL = 5;
        public const int ROW_INDEX_MOBILE = 6;
        public const int ROW_INDEX_PHONE = 7;
        public const int ROW_INDEX_FAX = 8;
        public const int ROW_INDEX_ADDRESS = 9;
        public const int ROW_INDEX_CITY = 10;
        public const int ROW_INDEX_STATE = 11;
        public const int ROW_INDEX_ZIPCODE = 12;
        public const int ROW_INDEX_COUNTRY = 13;
        /// <summary>
        /// Cell texts of the sheet's first row, in column order, read during Load; null or empty
        /// means the file could not be read, and then no default mapping or drop-down items are
        /// built.
        /// </summary>
        string[] m_Line1Tokens;
        /// <summary>
        /// One drop-down shared by every mapping cell; it is moved over whichever cell was clicked,
        /// and its Tag holds that cell so a selection can be written back.
        /// </summary>
        private ComboBox m_ExternalColumns;

        public string SelectedSourceType { get; set; } = "";
        /// <summary>
        /// Both Load and Import open this path, so it has to be set before the dialog is shown.
        /// </summary>
        public string SelectedFileName { get; set; } = "";

        public ImportCustomersFromExcelSheetDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);

            // The drop-down list holds the blank entry plus one entry per sheet column, and the
            // list index doubles as the mapping value stored in the grid cells.
            m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible=false };
            // It is added to the grid's own Controls, so its Location is in grid coordinates, the
            // same coordinates GetCellDisplayRectangle returns in the CellClick handler.
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
        }

        private void ImportCustomersFromExcelSheetDialog_Load(object sender, EventArgs e)
        {

            // Skips file access when the form is opened in the designer, where SelectedFileName is
            // empty.
            if (this.DesignMode)
            {
                return;
            }

            try
            {

                // Only the first worksheet is read, and only its first row, to get the column
                // headings or sample values shown in the drop-down.
                using (ExcelPackage xp = new ExcelPackage(new FileInfo(this.SelectedFileName)))
                {

                    if (xp.Workbook != null &&
                        xp.Workbook.Worksheets != null)
                    {

                        ExcelWorksheet xSheet = xp.Workbook.Worksheets.FirstOrDefault();

                        if (xSheet != null)
                        {

                            var xColumnCount = xSheet.Dimension.End.Column;

                            List<string> lstColTokens = new List<string>();

                            for (int i = 1; i <= xColumnCount; i++)
                            {
                                // Cells are 1-based in EPPlus; a null cell value becomes an empty
                                // string, so the token count always equals the column count of the
                                // used range.
                                lstColTokens.Add(CTypeHelper.ToStr(xSheet.Cells[1, i].Value, string.Empty));
                            }

                            m_Line1Tokens = lstColTokens.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // No return here: the field rows below are still added, so the grid shows all
                // fourteen fields with empty mappings and Import stays disabled.
                Msg.Err(
                    CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));

                btnImport.Enabled = false;
          
            }

            // Also covers a workbook with no sheet, where the try block sets nothing.
            if (m_Line1Tokens == null ||  m_Line1Tokens.Length == 0)
            {

                Msg.Err(
                    CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));

                btnImport.Enabled = false;

            }

            // The fourteen rows below must be added in the order of the ROW_INDEX_ constants,
            // since both the default mapping and Import address rows by those numbers.
            DataGridViewRow row = null;
            DataGridViewTextBoxCell cell = null;
            DataGridViewTextBoxCell updateCell = null;

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ACCOUNT_NO", "Account Number");
            // The first cell is the fixed field label; the second cell, left empty here, receives
            // the mapped column name as its Value and the drop-down index as its Tag.
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("NAME", "Name");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("GENDER", "Gender");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_TYPE", "Identity Document Type");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_NUMBER", "Identity Document Number");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("EMAIL", "Email");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("MOBILE", "Mobile");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("PHONE", "Phone");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("FAX", "Fax");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ADDRESS", "Address");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("CITY", "City");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow() ;
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("STATE_OR_PROVINCE", "State Or Province");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Postal Code");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell = new DataGridViewTextBoxCell();
            cell.Value = CLocale.GetTextByName("COUNTRY", "Country");
            cell.Style.BackColor = SystemColors.Control;
            row.Cells.Add(cell);
            updateCell = new DataGridViewTextBoxCell();
            row.Cells.Add(updateCell);
            dgvColumnMapping.Rows.Add(row);

            // Default mapping and drop-down items are built only after all rows exist, since
            // PreparingColoumnsMapping writes into rows by index.
            if (m_Line1Tokens != null && m_Line1Tokens.Length != 0)
            {
                PreparingColoumnsMapping(m_Line1Tokens);
            }

      
        }

        /// <summary>
        /// Pairs field N with sheet column N and fills the drop-down with the column texts. A
        /// cell's Tag is the drop-down index of its column, which is the token index plus one,
        /// because index 0 is the blank entry. For example, tokens "Acc","Name","City" give Account
        /// Number = "Acc" with Tag 1, Name = "Name" with Tag 2, Gender = "City" with Tag 3, and the
        /// other eleven fields empty with Tag 0.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            // With no tokens the cells keep a null Tag and the drop-down stays empty.
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Value = (tokens != null && tokens.Length > 0) ? tokens[ROW_INDEX_ACCOUNT_NUMBER] : "";
            // ROW_INDEX_ACCOUNT_NAME is used here only for its value 1, which is the drop-down
            // index of token 0; each following line likewise uses the next constant as "own index
            // + 1".
            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Tag = (tokens != null && tokens.Length > 0) ? ROW_INDEX_ACCOUNT_NAME : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Value = (tokens != null && tokens.Length > 1) ? tokens[ROW_INDEX_ACCOUNT_NAME] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Tag = (tokens != null && tokens.Length > 1) ? ROW_INDEX_GENDER : 0;

            dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Value = (tokens != null && tokens.Length > 2) ? tokens[ROW_INDEX_GENDER] : "";
            dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Tag = (tokens != null && tokens.Length > 2) ? ROW_INDEX_IDENTITY_TYPE : 0;

            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Value = (tokens != null && tokens.Length > 3) ? tokens[ROW_INDEX_IDENTITY_TYPE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Tag = (tokens != null && tokens.Length > 3) ? ROW_INDEX_IDENTITY_NUMBER : 0;

            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Value = (tokens != null && tokens.Length > 4) ? tokens[ROW_INDEX_IDENTITY_NUMBER] : "";
            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Tag = (tokens != null && tokens.Length > 4) ? ROW_INDEX_EMAIL : 0;

            dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Value = (tokens != null && tokens.Length > 5) ? tokens[ROW_INDEX_EMAIL] : "";
            dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Tag = (tokens != null && tokens.Length > 5) ? ROW_INDEX_MOBILE : 0;

            dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Value = (tokens != null && tokens.Length > 6) ? tokens[ROW_INDEX_MOBILE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Tag = (tokens != null && tokens.Length > 6) ? ROW_INDEX_PHONE : 0;

            dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Value = (tokens != null && tokens.Length > 7) ? tokens[ROW_INDEX_PHONE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Tag = (tokens != null && tokens.Length > 7) ? ROW_INDEX_FAX : 0;

            dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Value = (tokens != null && tokens.Length > 8) ? tokens[ROW_INDEX_FAX] : "";
            dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Tag = (tokens != null && tokens.Length > 8) ? ROW_INDEX_ADDRESS : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Value = (tokens != null && tokens.Length > 9) ? tokens[ROW_INDEX_ADDRESS] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Tag = (tokens != null && tokens.Length > 9) ? ROW_INDEX_CITY : 0;

            dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_CITY) ? tokens[ROW_INDEX_CITY] : "";
            dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag = (tokens != null && tokens.Length > ROW_INDEX_CITY) ? ROW_INDEX_STATE : 0;

            dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_STATE) ? tokens[ROW_INDEX_STATE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag = (tokens != null && tokens.Length > ROW_INDEX_STATE) ? ROW_INDEX_ZIPCODE : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_ZIPCODE) ? tokens[ROW_INDEX_ZIPCODE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag = (tokens != null && tokens.Length > ROW_INDEX_ZIPCODE) ? ROW_INDEX_COUNTRY : 0;

            dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_COUNTRY) ? tokens[ROW_INDEX_COUNTRY] : "";
            // The last field maps to token 13, whose drop-down index is 14; fields beyond the
            // sheet's column count get Tag 0, which means unmapped.
            dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag = (tokens != null && tokens.Length > ROW_INDEX_COUNTRY) ? (ROW_INDEX_COUNTRY +1) : 0;

            // Cleared first so the list indexes stay aligned with the Tags set above.
            m_ExternalColumns.Items.Clear();

            // Index 0 is the blank choice; picking it sets a cell's Tag to 0, which Import turns
            // into -1 (not mapped).
            m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });

            for (int i = 0; i < tokens.Length; i++)
            {
                // Value i + 1 matches the list index, so the column number can be read either from
                // the item or from SelectedIndex.
                m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[i], Value = i + 1 });
            }
        }

        /// <summary>
        /// Opens the shared drop-down over a clicked mapping cell and preselects the column
        /// currently stored in that cell's Tag.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the mapping column reacts; header clicks (row -1) and the label column are
            // ignored.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Passing true cuts the rectangle to the visible part of the cell, so the
                // drop-down covers only what is on screen.
                Rectangle cellSelectedRect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new Size(cellSelectedRect.Width, cellSelectedRect.Height);
                m_ExternalColumns.Location = new Point(cellSelectedRect.X, cellSelectedRect.Y);

                m_ExternalColumns.Visible = true;
                // Records the target cell before the selection changes, because the
                // SelectedIndexChanged handler writes to whatever cell the Tag holds.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // A missing Tag (no tokens were read) gives -1, and then the current selection is
                // left as it is.
                int selectedIndex = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (selectedIndex >= 0)
                {
                    m_ExternalColumns.SelectedIndex = selectedIndex;
                }

                m_ExternalColumns.Visible = true;

            }

        }

        /// <summary>
        /// Writes the chosen column into the cell being edited: its text to Value and its list
        /// index to Tag, which Import later reads.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list is empty or cleared, and the Tag is null until a
            // cell has been clicked; both cases are ignored.
            if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                // Hidden only after a valid selection; the same drop-down is reused for the next
                // cell clicked.
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Builds the field-to-column map from the grid, checks that Name is mapped, writes a
        /// header to a daily log, and then runs the row import on a background task while the
        /// dialog shows a wait message and closes with OK.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            // Subtracting one turns the drop-down index into a zero-based token index: Tag 3
            // becomes column 2, and Tag 0 (blank) becomes -1. A missing Tag reads as -1 and
            // becomes -2; every negative value means the field is not mapped.
            colMap[0] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[1] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[2] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[3] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;
            colMap[4] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[4].Cells[1].Tag, -1).Value - 1;
            colMap[5] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[5].Cells[1].Tag, -1).Value - 1;
            colMap[6] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[6].Cells[1].Tag, -1).Value - 1;
            colMap[7] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[7].Cells[1].Tag, -1).Value - 1;
            colMap[8] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[8].Cells[1].Tag, -1).Value - 1;
            colMap[9] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[9].Cells[1].Tag, -1).Value - 1;
            colMap[10] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag, -1).Value - 1;
            colMap[11] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag, -1).Value - 1;
            colMap[12] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag, -1).Value - 1;
            colMap[13] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag, -1).Value - 1;

            // Only Name is required; every other field may stay unmapped.
            if (colMap[1] < 0)
            {
                Msg.Err(
                    CLocale.GetTextByName("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import."));

                return;
            }

            // Read here, on the UI thread, so the background task below does not touch the
            // checkbox.
            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // One log file per day under the application's Logs folder, named with the
            // day-month-year date, so repeated imports on the same day append to one file.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Customers_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

            // The banner lines separate this run from earlier runs in the same daily log.
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT CUSTOMERS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
     
            CImportAccountViewModel vmCustomerImport = null;

            // The workbook is reopened here, so the import reads the file as it is now, not the
            // tokens held from Load.
            Task.Run(() =>
            {
                try
                {
                    using (ExcelPackage xp = new ExcelPackage(new FileInfo(this.SelectedFileName)))
                    {

                        if (xp.Workbook != null &&
                            xp.Workbook.Worksheets != null)
                        {

                            ExcelWorksheet xSheet = xp.Workbook.Worksheets.FirstOrDefault();

                            if (xSheet != null)
                            {

                                var xColumnCount = xSheet.Dimension.End.Column;
                                var xRowCounts = xSheet.Dimension.End.Row;

                                List<string> lstColTokens = null;

                                // Rows run from 1 to the last used row; row 1 is imported as data
                                // unless the header checkbox was ticked.
                                for (int i = 1; i <= xRowCounts; i++)
                                {
                                    if (i == 1 && skipFirstRow)
                                    { 
                                        continue;
                                    }

                                    lstColTokens = new List<string>();

                                    for (int j=1; j <= xColumnCount;j++)
                                    {
                                        // Every row yields one token per column in the used range,
                                        // blanks as empty strings, so the zero-based indexes in
                                        // colMap line up with token positions.
                                        lstColTokens.Add(CTypeHelper.ToStr(xSheet.Cells[i,j].Value, string.Empty));
                                    } 

                                    // The view model is built from this row's tokens and the
                                    // shared map; a new instance is made for each row.
                                    vmCustomerImport = new CImportAccountViewModel().ToCustomerOrSupplierImportViewModel(lstColTokens, colMap);
                                    // Rows that fail the view model's validity check are skipped
                                    // and not written to the log.
                                    if (vmCustomerImport.IsValid)
                                    {

                                        // The shared account import is told that this row is a
                                        // customer.
                                        vmCustomerImport.AccountType = enAccountType.Customer;

                                        // Updates the wait text for each row with the name taken
                                        // from the view model.
                                        WaitDialog.UpdateWaitDialogMessage(
                                            string.Format(CLocale.GetTextByName("INFO_IMPORTING_CUSTOMER", "Importing Customer {0}. Please wait..."), vmCustomerImport.SupplierName));

                                        // Each row is imported separately, so a failing row does
                                        // not stop the rows after it.
                                        enReturnCode rc = CClientContext.Current.LinkedPOS.ImportAccount(vmCustomerImport);

                                        // A failed row is logged with all of its cell texts joined
                                        // by commas; a duplicate account number gets its own
                                        // message, and other codes are logged by name.
                                        if (rc != enReturnCode.Success)
                                        {
                                            if (rc == enReturnCode.AccountNumberExists)
                                            {
                                                File.AppendAllText(logFileName, string.Format("Account Number already exists. [{0}]", string.Join(",", lstColTokens)) + Environment.NewLine);
                                            }
                                            else
                                            {
                                                File.AppendAllText(logFileName, string.Format("[{0}] [{1}]", rc.ToString(), string.Join(",", lstColTokens)) + Environment.NewLine);
                                            }
                                        }

                                    }
                                }


                            }

                        }
                    }



                    // UI work from this worker thread goes through CUtility.InvokeUIMethod,
                    // marshalled with this form.
                    CUtility.InvokeUIMethod(this.FindForm(), delegate ()
                    {
                        WaitDialog.HideWaitDialog();
                    });

                }
                catch (Exception ex)
                {
                    // An exception stops the rest of the import; the rows already imported stay
                    // imported, and the error goes to the application log and a message box.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, delegate ()
                    {
                        Msg.Err(
                        CLocale.GetTextByName("ERR_IMPORTING_CUSTOMER_LIST", "Error occurred during import of Customers List."));
                    });
                }
                finally
                {
                    // Also runs after an exception, so the wait dialog is hidden on every path.
                    CUtility.InvokeUIMethod(this.FindForm(), delegate ()
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }

            });

            // Called after Task.Run, so the background task may already be running while the wait
            // dialog opens.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait...")); 
            // Setting DialogResult closes the modal dialog with OK while the import goes on in the
            // background.
            DialogResult = DialogResult.OK; ;
        }

        /// <summary>
        /// Closes the dialog with Cancel and imports nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

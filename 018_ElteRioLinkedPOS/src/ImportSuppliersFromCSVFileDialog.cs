/*
 * Shows a dialog that lets the user map columns of a comma-separated file to fourteen supplier
 * fields, then imports each line as a supplier account. On load it reads only the file's first
 * line and splits it on commas. Each token is offered as a source column in a single drop-down
 * that floats over the clicked grid cell. Each mapping cell stores its choice in its Tag as a
 * 1-based column number, with 0 meaning unmapped. Import turns those Tags into a 0-based
 * field-to-column map, re-reads the whole file inside a wait dialog, converts each line, and
 * writes rejected lines to a daily log.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class ImportSuppliersFromCSVFileDialog : ThemedForm
    {
        public string SelectedSourceType { get; set; } = "";
        /// <summary>
        /// Path of the CSV file. It must be set before the form loads, since both Load and the
        /// import open it.
        /// </summary>
        public string SelectedFileName { get; set; } = "";
        /// <summary>
        /// First line of the file, used to offer source columns. It is null after a read failure
        /// and may be empty for an empty file.
        /// </summary>
        private string m_Line1 = "";
        private string[] m_Line1Tokens;
        /// <summary>
        /// One shared drop-down for all mapping cells. It is moved over whichever cell is clicked,
        /// and its Tag holds that cell.
        /// </summary>
        private ComboBox m_ExternalColumns;

        private IContainer components;
        private Heading1 lblHeading;
        private ButtonEx btnCancel;
        private ButtonEx btnImport;
        private PanelEx pnlClientArea;
        private CheckBoxEx cbFirstRowContainsColumnHeaders;
        private PanelEx pnlGridWrapper;
        private DataGridView dgvColumnMapping;
        private DataGridViewTextBoxColumn ItemColumns;
        private DataGridViewTextBoxColumn ExternlaColumns;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tableLayoutPanel1;

        public ImportSuppliersFromCSVFileDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);
            //====================================================================
            m_ExternalColumns = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            // Hosting the combo inside the grid puts its coordinates in grid-client space, the
            // same space GetCellDisplayRectangle returns in the click handler.
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
        }

        /// <summary>
        /// Grid row indices and also the keys of the column map given to the view model. Load must
        /// add rows in exactly this order for a row to match its field.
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
        /// Reads the header line, builds the fourteen fixed rows, and pre-maps them positionally to
        /// the file's columns. The Import button stays enabled only if a non-blank first line was
        /// read.
        /// </summary>
        private void ImportSuppliersFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            // Skips file access when the form is opened in the designer.
            if (DesignMode == true)
            {
                return;
            }

            try
            {
                // FileShare.None makes the open fail if another process holds the file open. The
                // catch then disables Import.
                using (var fs = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                using (var sr = new StreamReader(fs))
                {
                    m_Line1 = sr.ReadLine();
                }
            }
            catch
            {
                // Null routes a failed read into the blank-line check below, so the user sees the
                // same error message.
                m_Line1 = null;
                btnImport.Enabled = false;
            }

            // An empty file, or one whose first line is blank, is treated as unreadable too.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                btnImport.Enabled = false;
            }

            #region Fill Column Headers and prepare Tags for mapping with the external file.
            // Adds one row per field in ROW_INDEX order. Column 0 is a grey read-only label and
            // column 1 is left blank for the mapped source column.
            DataGridViewRow row = null;
            DataGridViewTextBoxCell cell1 = null, cell2 = null;

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("ACCOUNT_NO", "Account Number");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("NAME", "Name");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("GENDER", "Gender");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_TYPE", "Identity Document Type");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_NUMBER", "Identity Document Number");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("EMAIL", "Email");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("MOBILE", "Mobile");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("PHONE", "Phone");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("FAX", "Fax");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("ADDRESS", "Address");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("CITY", "City");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("STATE_OR_PROVINCE", "State Or Province");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Postal Code");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);

            row = new DataGridViewRow();
            cell1 = new DataGridViewTextBoxCell();
            cell1.Value = CLocale.GetTextByName("COUNTRY", "Country");
            cell1.Style.BackColor = System.Drawing.SystemColors.Control;
            row.Cells.Add(cell1);
            cell2 = new DataGridViewTextBoxCell();
            row.Cells.Add(cell2);
            dgvColumnMapping.Rows.Add(row);
            #endregion

            // After a failed read, no mapping is prefilled, so every column-1 Tag stays null.
            if (string.IsNullOrWhiteSpace(m_Line1) == false)
            {
                // The split does not handle quotes, so a header such as `"Smith, J",Code` yields
                // three tokens.
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
            }

        }

        /// <summary>
        /// Pre-maps field row i to file column i. For example, tokens "Code,Name,Email" give rows
        /// 0–2 Tags 1, 2 and 3, so Gender is mapped to Email. Rows 3–13 get an empty text and Tag
        /// 0. Then it fills the drop-down with a blank item plus one item per token.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            // Without this guard, an empty token array would leave the drop-down items from any
            // earlier call in place.
            if (tokens == null || tokens.Length == 0) { return; }

            dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            // Tag is the 1-based column number, here 1 for the first token. 0 means unmapped, and
            // the import subtracts one from the Tag.
            dgvColumnMapping.Rows[0].Cells[1].Tag = tokens == null || tokens.Length == 0 ? 0 : 1;
            //============================
            dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;
            //============================
            dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;
            //============================
            dgvColumnMapping.Rows[3].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
            dgvColumnMapping.Rows[3].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;
            //============================
            dgvColumnMapping.Rows[4].Cells[1].Value = tokens != null && tokens.Length > 4 ? tokens[4] : "";
            dgvColumnMapping.Rows[4].Cells[1].Tag = tokens != null && tokens.Length > 4 ? 5 : 0;
            //============================
            dgvColumnMapping.Rows[5].Cells[1].Value = tokens != null && tokens.Length > 5 ? tokens[5] : "";
            dgvColumnMapping.Rows[5].Cells[1].Tag = tokens != null && tokens.Length > 5 ? 6 : 0;
            //============================
            dgvColumnMapping.Rows[6].Cells[1].Value = tokens != null && tokens.Length > 6 ? tokens[6] : "";
            dgvColumnMapping.Rows[6].Cells[1].Tag = tokens != null && tokens.Length > 6 ? 7 : 0;
            //============================
            dgvColumnMapping.Rows[7].Cells[1].Value = tokens != null && tokens.Length > 7 ? tokens[7] : "";
            dgvColumnMapping.Rows[7].Cells[1].Tag = tokens != null && tokens.Length > 7 ? 8 : 0;
            //============================
            dgvColumnMapping.Rows[8].Cells[1].Value = tokens != null && tokens.Length > 8 ? tokens[8] : "";
            dgvColumnMapping.Rows[8].Cells[1].Tag = tokens != null && tokens.Length > 8 ? 9 : 0;
            //============================
            dgvColumnMapping.Rows[9].Cells[1].Value = tokens != null && tokens.Length > 9 ? tokens[9] : "";
            dgvColumnMapping.Rows[9].Cells[1].Tag = tokens != null && tokens.Length > 9 ? 10 : 0;
            //============================
            dgvColumnMapping.Rows[10].Cells[1].Value = tokens != null && tokens.Length > 10 ? tokens[10] : "";
            dgvColumnMapping.Rows[10].Cells[1].Tag = tokens != null && tokens.Length > 10 ? 11 : 0;
            //============================
            dgvColumnMapping.Rows[11].Cells[1].Value = tokens != null && tokens.Length > 11 ? tokens[11] : "";
            dgvColumnMapping.Rows[11].Cells[1].Tag = tokens != null && tokens.Length > 11 ? 12 : 0;
            //============================
            dgvColumnMapping.Rows[12].Cells[1].Value = tokens != null && tokens.Length > 12 ? tokens[12] : "";
            dgvColumnMapping.Rows[12].Cells[1].Tag = tokens != null && tokens.Length > 12 ? 13 : 0;
            //============================
            dgvColumnMapping.Rows[13].Cells[1].Value = tokens != null && tokens.Length > 13 ? tokens[13] : "";
            dgvColumnMapping.Rows[13].Cells[1].Tag = tokens != null && tokens.Length > 13 ? 14 : 0;
            //============================

            m_ExternalColumns.Items.Clear();
            // Index 0 is the "unmapped" choice. Because of it, each token's index in Items equals
            // its 1-based column number, so the cell Tag can store SelectedIndex directly.
            m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = "", Value = 0 });
            // Item i+1 carries token i. Its Value matches its position in Items.
            for (int i = 0; i < tokens.Length; i++)
            {
                m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[i], Value = i + 1 });
            }
        }

        /// <summary>
        /// Opens the floating drop-down over a clicked mapping cell and preselects the cell's
        /// current choice. Clicks on column 0 and on the header row (RowIndex -1) are ignored.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Passing true as the last argument clips the rectangle to the visible part of the
                // cell, so the combo never extends past the grid.
                System.Drawing.Rectangle rect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new System.Drawing.Size(rect.Width, rect.Height);
                m_ExternalColumns.Location = new System.Drawing.Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                // The combo's Tag holds the mapping cell that this combo edits.
                m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // A null Tag, as left after a failed file read, is passed to the converter with -1
                // as its default, and then no selection is made.
                int selectedIndex = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;
                if (selectedIndex >= 0)
                {
                    // This assignment can raise SelectedIndexChanged. That handler writes the same
                    // choice back to the cell and hides the combo.
                    m_ExternalColumns.SelectedIndex = selectedIndex;
                }
                // Shows the combo again in case the selection change just above hid it.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Writes the chosen column's text and index into the cell stored in the combo's Tag, then
        /// hides the combo. Choosing the blank item stores an empty text and Tag 0, which unmaps
        /// the field.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewCell targetCell = m_ExternalColumns.Tag as DataGridViewCell;
            if (m_ExternalColumns.SelectedIndex >= 0 && targetCell != null)
            {
                targetCell.Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                targetCell.Tag = m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Builds the field-to-column map, requires Name to be mapped, and imports line by line
        /// inside a wait dialog. Lines that fail to import are logged instead of stopping the run.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Key is a ROW_INDEX constant and value is the 0-based CSV column, or negative when
            // unmapped.
            var colMap = new Dictionary<int, int>();

            // Tag minus one turns the 1-based choice into a column index. Tag 3 becomes 2, Tag 0
            // becomes -1, and a null Tag becomes -2 through the -1 default.
            colMap[ROW_INDEX_ACCOUNT_NUMBER] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ACCOUNT_NAME] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_GENDER] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_IDENTITY_TYPE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[3].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_IDENTITY_NUMBER] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[4].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_EMAIL] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[5].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_MOBILE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[6].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_PHONE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[7].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_FAX] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[8].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ADDRESS] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[9].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_CITY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_STATE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ZIPCODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_COUNTRY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag, -1).Value - 1;

            // Name is the only field that must be mapped. Every other field may be negative.
            if (colMap[ROW_INDEX_ACCOUNT_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import."));
                return;
            }

            bool skipFirstRow = cbFirstRowContainsColumnHeaders.Checked;

            // One log file per calendar day, appended across runs. AppendAllText creates the file
            // but not the Logs folder, so that folder must already exist.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Suppliers_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT SUPPLIERS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);

            // Captured by the import lambda. It also feeds the loop's end test and the log
            // entries.
            string line = string.Empty;
            CImportAccountViewModel vmSupplierImport = null;

            // The wait dialog runs the import off the UI thread once it is shown, and closes itself
            // when the import ends.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), () =>
            {
                try
                {
                    using (var fs = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        // Counts physical lines, including blank ones, so the header check always
                        // targets the first line of the file.
                        int lineNo = 0;
                        do
                        {
                            try
                            {
                                lineNo++;
                                // A failed read ends the import and is reported by the outer
                                // catch.
                                line = sr.ReadLine();
                            }
                            catch
                            {
                                throw;
                            }

                            // Skips the first line even when it is blank. continue still evaluates
                            // the loop's end test.
                            if (lineNo == 1 && skipFirstRow == true) { continue; }

                            // Skips blank lines and also the final null that ReadLine returns at
                            // end of file, which then stops the loop.
                            if (string.IsNullOrWhiteSpace(line) == true) { continue; }

                            // Splits the line on commas and picks each field's value through
                            // colMap.
                            vmSupplierImport = new CImportAccountViewModel().ToCustomerOrSupplierImportViewModel(line, ',', colMap);

                            // Lines the view model marks invalid are dropped without a log entry.
                            if (vmSupplierImport.IsValid == false) { continue; }

                            // Tags the account as a supplier, because the converter is shared with
                            // customer imports.
                            vmSupplierImport.AccountType = enAccountType.Supplier;

                            WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_SUPPLIER", "Importing Supplier {0}. Please wait..."), vmSupplierImport.SupplierName));
                            // Failures are logged and the loop moves on, so one bad record does
                            // not stop the rest.
                            var ret = CClientContext.Current.LinkedPOS.ImportAccount(vmSupplierImport);
                            if (ret != enReturnCode._Success)
                            {
                                // A duplicate account number gets its own log message. Any other
                                // code is logged by its enum name, together with the raw line.
                                if (ret == enReturnCode._AccountNumberAlreadyExists)
                                {
                                    File.AppendAllText(logFileName, $"Account Number already exists. [{line}]" + Environment.NewLine);
                                }
                                else
                                {
                                    File.AppendAllText(logFileName, $"[{ret.ToString()}] [{line}]" + Environment.NewLine);
                                }
                            }
                        }
                        while (line != null);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed open or read, ends the import. Lines
                    // already imported stay imported.
                    CLoggingHelper.INSTANCE.Write(ex);
                    // The error box is marshalled back to the form's UI thread, because this code
                    // runs off it.
                    CUtility.InvokeUIMethod(this, delegate () { Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_SUPPLIER_LIST", "Error occurred during import of Suppliers List.")); });
                }
            });
            // Setting DialogResult closes the modal dialog once the import has ended.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the modal dialog without importing anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Releases the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 30-pixel heading, a fill area holding the header checkbox above the mapping
        /// grid, and a 40-pixel bar with the Import and Cancel buttons. Both grid columns are
        /// read-only with no scrollbars, and users cannot add or delete rows. Changes to mappings
        /// go only through the floating drop-down, and the rows themselves are added in Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportSuppliersFromCSVFileDialog));
            tblMain = new TableLayoutPanelEx(components);
            lblHeading = new Heading1();
            tableLayoutPanel1 = new TableLayoutPanelEx(components);
            btnCancel = new ButtonEx();
            btnImport = new ButtonEx();
            pnlClientArea = new PanelEx();
            pnlGridWrapper = new PanelEx();
            dgvColumnMapping = new DataGridView();
            ItemColumns = new DataGridViewTextBoxColumn();
            ExternlaColumns = new DataGridViewTextBoxColumn();
            cbFirstRowContainsColumnHeaders = new CheckBoxEx();
            tblMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            pnlClientArea.SuspendLayout();
            pnlGridWrapper.SuspendLayout();
            ((ISupportInitialize)dgvColumnMapping).BeginInit();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(lblHeading, 0, 0);
            tblMain.Controls.Add(tableLayoutPanel1, 0, 2);
            tblMain.Controls.Add(pnlClientArea, 0, 1);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new System.Drawing.Point(1, 24);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 3;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblMain.Size = new System.Drawing.Size(548, 525);
            tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            lblHeading._ThemeEnabled = true;
            lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            lblHeading.Dock = DockStyle.Fill;
            lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            lblHeading.Location = new System.Drawing.Point(0, 0);
            lblHeading.Margin = new Padding(0);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new System.Drawing.Size(548, 30);
            lblHeading.TabIndex = 0;
            lblHeading.Text = "IMPORT_SUPPLIERS";
            lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(btnCancel, 2, 0);
            tableLayoutPanel1.Controls.Add(btnImport, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 485);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(548, 40);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.DisplayText = "";
            btnCancel.Dock = DockStyle.Fill;
            btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnCancel.Location = new System.Drawing.Point(277, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(119, 34);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnImport
            // 
            btnImport.DisplayText = "";
            btnImport.Dock = DockStyle.Fill;
            btnImport.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnImport.Location = new System.Drawing.Point(152, 3);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(119, 34);
            btnImport.TabIndex = 1;
            btnImport.Text = "IMPORT";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += btnImport_Click;
            // 
            // pnlClientArea
            // 
            pnlClientArea.Controls.Add(pnlGridWrapper);
            pnlClientArea.Controls.Add(cbFirstRowContainsColumnHeaders);
            pnlClientArea.Dock = DockStyle.Fill;
            pnlClientArea.Location = new System.Drawing.Point(5, 35);
            pnlClientArea.Margin = new Padding(5);
            pnlClientArea.Name = "pnlClientArea";
            pnlClientArea.Padding = new Padding(10);
            pnlClientArea.Size = new System.Drawing.Size(538, 445);
            pnlClientArea.TabIndex = 2;
            // 
            // pnlGridWrapper
            // 
            pnlGridWrapper.Controls.Add(dgvColumnMapping);
            pnlGridWrapper.Dock = DockStyle.Fill;
            pnlGridWrapper.Location = new System.Drawing.Point(15, 35);
            pnlGridWrapper.Name = "pnlGridWrapper";
            pnlGridWrapper.Size = new System.Drawing.Size(508, 395);
            pnlGridWrapper.TabIndex = 1;
            // 
            // dgvColumnMapping
            // 
            dgvColumnMapping.AllowUserToAddRows = false;
            dgvColumnMapping.AllowUserToDeleteRows = false;
            dgvColumnMapping.AllowUserToResizeRows = false;
            dgvColumnMapping.BackgroundColor = System.Drawing.Color.White;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.ControlDark;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            headerStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dgvColumnMapping.ColumnHeadersDefaultCellStyle = headerStyle;
            dgvColumnMapping.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvColumnMapping.Columns.AddRange(new DataGridViewColumn[] { ItemColumns, ExternlaColumns });
            dgvColumnMapping.Dock = DockStyle.Fill;
            dgvColumnMapping.Location = new System.Drawing.Point(6, 6);
            dgvColumnMapping.Name = "dgvColumnMapping";
            dgvColumnMapping.RowHeadersVisible = false;
            dgvColumnMapping.ScrollBars = ScrollBars.None;
            dgvColumnMapping.Size = new System.Drawing.Size(496, 383);
            dgvColumnMapping.TabIndex = 2;
            dgvColumnMapping.CellClick += dgvColumnMapping_CellClick;
            // 
            // ItemColumns
            // 
            ItemColumns.Frozen = true;
            ItemColumns.HeaderText = "Item Columns";
            ItemColumns.Name = "ItemColumns";
            ItemColumns.ReadOnly = true;
            ItemColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
            ItemColumns.Width = 225;
            // 
            // ExternlaColumns
            // 
            ExternlaColumns.HeaderText = "ExternlaColumns";
            ExternlaColumns.Name = "ExternlaColumns";
            ExternlaColumns.ReadOnly = true;
            ExternlaColumns.Resizable = DataGridViewTriState.True;
            ExternlaColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
            ExternlaColumns.Width = 267;
            // 
            // cbFirstRowContainsColumnHeaders
            // 
            cbFirstRowContainsColumnHeaders.AutoSize = true;
            cbFirstRowContainsColumnHeaders.Dock = DockStyle.Top;
            cbFirstRowContainsColumnHeaders.Location = new System.Drawing.Point(15, 15);
            cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
            cbFirstRowContainsColumnHeaders.Size = new System.Drawing.Size(508, 20);
            cbFirstRowContainsColumnHeaders.TabIndex = 0;
            cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
            cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // ImportSuppliersFromCSVFileDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(550, 550);
            Controls.Add(tblMain);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(400, 32);
            Name = "ImportSuppliersFromCSVFileDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "IMPORT_SUPPLIERS";
            Load += ImportSuppliersFromCSVFileDialog_Load;
            tblMain.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            pnlClientArea.ResumeLayout(false);
            pnlClientArea.PerformLayout();
            pnlGridWrapper.ResumeLayout(false);
            ((ISupportInitialize)dgvColumnMapping).EndInit();
            ResumeLayout(false);
        }
    }
}

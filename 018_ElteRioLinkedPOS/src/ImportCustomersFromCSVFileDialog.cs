/*
 * Lets the user map the columns of a comma-separated file onto fourteen fixed customer fields,
 * then imports each data line as a customer account in the background. On load the file's first
 * line is read and split on commas. Its values fill the choice list of one floating combo box and,
 * where enough values exist, map row i of the grid to CSV column i. Clicking a mapping cell moves
 * that combo over the cell, and picking an item writes the item's text into the cell and its list
 * index into the cell's Tag. Import turns each Tag into a zero-based column index and requires the
 * name to be mapped. It then reads the file line by line on a worker task, sends valid rows to
 * ImportAccount and appends failures to a daily log.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The Tag on each row's Cells[1] is the state shared by the mapping UI and the import. It
    /// holds an index into m_ExternalColumns' items, where 0 is the blank entry and k means CSV
    /// column k-1.
    /// </summary>
    public class ImportCustomersFromCSVFileDialog : ThemedForm
    {
        /// <summary>
        /// Each constant is both a grid row position, fixed by the order in which Load adds rows,
        /// and the field key in the map passed to ToCustomerOrSupplierImportViewModel. Reordering
        /// either side breaks the mapping.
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

        public string SelectedSourceType { get; set; } = "";

        /// <summary>
        /// Read in Load to get the header line, then again by the import task. It must name a
        /// readable file before the form loads, or Import is disabled.
        /// </summary>
        public string SelectedFileName { get; set; } = "";

        string[] m_Line1Tokens = null;
        /// <summary>
        /// First line of the file, or null when it could not be read. Its comma-separated values
        /// become the choices in m_ExternalColumns.
        /// </summary>
        string m_Line1 = "";
        /// <summary>
        /// One combo box shared by all mapping cells. CellClick repositions it and stores the
        /// target cell in its Tag.
        /// </summary>
        private ComboBox m_ExternalColumns;

        public ImportCustomersFromCSVFileDialog()
        {
            InitializeComponent();

            CLocale.SetLayout(this);
            // DropDownList limits the user to the listed header values. The combo starts hidden
            // until a mapping cell is clicked.
            m_ExternalColumns = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false
            };

            // Hosting the combo inside the grid puts its Location in grid coordinates, which is
            // what GetCellDisplayRectangle returns.
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged; ;
        }

        private void ImportCustomersFromCSVFileDialog_Load(object sender, EventArgs e)
        {
            // Skips file access when the form is opened in the designer.
            if (this.DesignMode) return;

            try
            {
                // FileShare.None opens the file exclusively. If it is missing, locked or
                // unreadable, the catch leaves m_Line1 null and disables Import.
                using (FileStream fs = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                using (StreamReader readLine = new StreamReader(fs))
                {
                    m_Line1 = readLine.ReadLine();
                }
            }
            catch
            {
                m_Line1 = null;
                this.btnImport.Enabled = false;
            }

            // Also catches an empty file, where ReadLine returns null, and a first line of only
            // whitespace. The failed-read case from the catch reaches this check too, so its error
            // message shows here.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                this.btnImport.Enabled = false;
            }

            // The rows are built even when the file failed, so the grid still lists the fields.
            // Their order must match the ROW_INDEX constants.
            DataGridViewRow r = null;
            DataGridViewTextBoxCell c = null;
            DataGridViewCell c1 = null;

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("ACCOUNT_NO", "Account Number") };
            // Label cells get the control colour to set them apart from the mapping cells in
            // column 1.
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("NAME", "Name") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("GENDER", "Gender") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_TYPE", "Identity Document Type") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_NUMBER", "Identity Document Number") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("EMAIL", "Email") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("MOBILE", "Mobile") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("PHONE", "Phone") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("FAX", "Fax") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("ADDRESS", "Address") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("CITY", "City") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("STATE_OR_PROVINCE", "State Or Province") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Postal Code") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            r = new DataGridViewRow();
            c = new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("COUNTRY", "Country") };
            c.Style.BackColor = SystemColors.Control;
            r.Cells.Add(c);
            c1 = new DataGridViewTextBoxCell();
            r.Cells.Add(c1);
            this.dgvColumnMapping.Rows.Add(r);

            // The first line supplies the choices whether or not the header checkbox is ticked;
            // the checkbox only decides whether that line is imported. With no readable line the
            // combo stays empty and every mapping cell keeps a null Tag.
            if (!string.IsNullOrWhiteSpace(m_Line1))
            {
                PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
            }
        }

        /// <summary>
        /// Maps row i to token i and fills the combo with a blank item plus one item per token.
        /// Each row's Tag is i+1 when token i exists, else 0, matching the combo's item index. For
        /// header "Id,Name,Mail", row 0 shows "Id" with Tag 1, row 2 shows "Mail" with Tag 3, and
        /// rows 3 to 13 show "" with Tag 0.
        /// </summary>
        void PreparingColoumnsMapping(string[] tokens)
        {
            // Past this return tokens is non-null and non-empty, so row 0 always gets Tag 1.
            if (tokens == null || tokens.Length == 0) return;
            this.dgvColumnMapping.Rows[0].Cells[1].Value = tokens != null && tokens.Length > 0 ? tokens[0] : "";
            this.dgvColumnMapping.Rows[0].Cells[1].Tag = tokens == null || tokens.Length == 0 ? 0 : 1;
            this.dgvColumnMapping.Rows[1].Cells[1].Value = tokens != null && tokens.Length > 1 ? tokens[1] : "";
            this.dgvColumnMapping.Rows[1].Cells[1].Tag = tokens != null && tokens.Length > 1 ? 2 : 0;
            this.dgvColumnMapping.Rows[2].Cells[1].Value = tokens != null && tokens.Length > 2 ? tokens[2] : "";
            this.dgvColumnMapping.Rows[2].Cells[1].Tag = tokens != null && tokens.Length > 2 ? 3 : 0;
            this.dgvColumnMapping.Rows[3].Cells[1].Value = tokens != null && tokens.Length > 3 ? tokens[3] : "";
            this.dgvColumnMapping.Rows[3].Cells[1].Tag = tokens != null && tokens.Length > 3 ? 4 : 0;
            this.dgvColumnMapping.Rows[4].Cells[1].Value = tokens != null && tokens.Length > 4 ? tokens[4] : "";
            this.dgvColumnMapping.Rows[4].Cells[1].Tag = tokens != null && tokens.Length > 4 ? 5 : 0;
            this.dgvColumnMapping.Rows[5].Cells[1].Value = tokens != null && tokens.Length > 5 ? tokens[5] : "";
            this.dgvColumnMapping.Rows[5].Cells[1].Tag = tokens != null && tokens.Length > 5 ? 6 : 0;
            this.dgvColumnMapping.Rows[6].Cells[1].Value = tokens != null && tokens.Length > 6 ? tokens[6] : "";
            this.dgvColumnMapping.Rows[6].Cells[1].Tag = tokens != null && tokens.Length > 6 ? 7 : 0;
            this.dgvColumnMapping.Rows[7].Cells[1].Value = tokens != null && tokens.Length > 7 ? tokens[7] : "";
            this.dgvColumnMapping.Rows[7].Cells[1].Tag = tokens != null && tokens.Length > 7 ? 8 : 0;
            this.dgvColumnMapping.Rows[8].Cells[1].Value = tokens != null && tokens.Length > 8 ? tokens[8] : "";
            this.dgvColumnMapping.Rows[8].Cells[1].Tag = tokens != null && tokens.Length > 8 ? 9 : 0;
            this.dgvColumnMapping.Rows[9].Cells[1].Value = tokens != null && tokens.Length > 9 ? tokens[9] : "";
            // Rows 9 to 13 follow the same i+1 rule through the constants: ROW_INDEX_CITY is 10,
            // the tag for row 9.
            this.dgvColumnMapping.Rows[9].Cells[1].Tag = tokens != null && tokens.Length > 9 ? ROW_INDEX_CITY : 0;
            this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_CITY ? tokens[ROW_INDEX_CITY] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_CITY ? ROW_INDEX_STATE : 0;
            this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_STATE ? tokens[ROW_INDEX_STATE] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_STATE ? ROW_INDEX_ZIPCODE : 0;
            this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_ZIPCODE ? tokens[ROW_INDEX_ZIPCODE] : "";
            this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_ZIPCODE ? ROW_INDEX_COUNTRY : 0;
            this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Value = tokens != null && tokens.Length > ROW_INDEX_COUNTRY ? tokens[ROW_INDEX_COUNTRY] : "";
            // 14 is the tag for row 13, the last field.
            this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag = tokens != null && tokens.Length > ROW_INDEX_COUNTRY ? 14 : 0;

            // Items are rebuilt so their positions line up with the tags just set.
            m_ExternalColumns.Items.Clear();

            // Index 0 is the blank "not mapped" choice, which import turns into column -1.
            m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = "", Value = 0 });

            for (int idx = 0; idx < tokens.Length; idx++)
            {
                // Item idx+1 stands for CSV column idx, so a combo index minus one is the column
                // number used at import.
                m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[idx], Value = idx + 1 });
            }
        }

        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the mapping column reacts; column header clicks have a RowIndex of -1.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                Rectangle oRectangle = this.dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_ExternalColumns.Size = new Size(oRectangle.Width, oRectangle.Height);
                m_ExternalColumns.Location = new Point(oRectangle.X, oRectangle.Y);
                m_ExternalColumns.Visible = true;
                // Remembers which cell the next selection writes into.
                m_ExternalColumns.Tag = this.dgvColumnMapping.Rows[e.RowIndex].Cells[1];

                // The -1 argument is the fallback when the Tag holds no int value. In that case
                // the current selection is left as is.
                int selectedIndex = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;

                if (selectedIndex >= 0)
                {
                    // Changing SelectedIndex here raises SelectedIndexChanged, which writes the
                    // same text and tag back and hides the combo.
                    m_ExternalColumns.SelectedIndex = selectedIndex;
                }
                // Shows the combo again in case that handler has just hidden it.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Copies the picked item's text into the target cell for display and its index into the
        /// cell's Tag, which btnImport_Click reads.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ExternalColumns.SelectedIndex >= 0)
            {
                // CellClick has stored the clicked mapping cell in the combo's Tag, so the choice
                // lands in that row.
                if (m_ExternalColumns.Tag is DataGridViewCell)
                {
                    ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
                    ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;
                    // Hiding the combo after a pick reveals the cell's updated value underneath.
                    m_ExternalColumns.Visible = false;
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Keys are field row indices; values are zero-based CSV columns, computed as Tag minus
            // one. A field mapped to the third header (Tag 3) gets 2, and the blank choice (Tag 0)
            // gets -1. Any negative value means the field is not mapped.
            Dictionary<int, int> colMap = new Dictionary<int, int>();
            colMap[ROW_INDEX_ACCOUNT_NUMBER] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ACCOUNT_NAME] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_GENDER] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_IDENTITY_TYPE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_IDENTITY_NUMBER] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_EMAIL] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_MOBILE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_PHONE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_FAX] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ADDRESS] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_CITY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_STATE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_ZIPCODE] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag, -1).Value - 1;
            colMap[ROW_INDEX_COUNTRY] = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag, -1).Value - 1;

            // Name is the only required mapping; every other field may be negative.
            if (colMap[ROW_INDEX_ACCOUNT_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import."));
                return;
            }

            // Read on the UI thread before the task starts, so the worker never touches the
            // checkbox.
            bool skipFirstRow = this.cbFirstRowContainsColumnHeaders.Checked;
            // One log per day under the application's Logs folder, named with the current date, so
            // runs on the same day append to the same file.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Customers_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

            // The start banner is written before the worker begins, so it precedes that run's
            // failure lines.
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT CUSTOMERS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);

            // Both locals are captured by the task lambda and used only there.
            string line = string.Empty;
            CImportAccountViewModel vmCustomerImport = null;

            // The import runs off the UI thread. The UI calls after the loop and in the catch go
            // through InvokeUIMethod.
            Task.Run(() =>
            {
                try
                {
                    using (FileStream fs = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        var lineNo = 0;
                        // ReadLine returns null at end of file, which ends the loop after that
                        // pass. A read that throws ends the loop and goes to the outer catch.
                        do
                        {
                            try
                            {
                                lineNo = lineNo + 1;
                                line = sr.ReadLine();
                            }
                            catch
                            {
                                throw;
                            }
                            // With the header box ticked the first line is skipped; otherwise it
                            // is imported like any other row.
                            if (!(lineNo == 1 && skipFirstRow))
                            {
                                if (!string.IsNullOrWhiteSpace(line))
                                {
                                    // colMap tells the view model which comma-separated value goes
                                    // into each field. Rows it marks invalid are skipped without a
                                    // log entry.
                                    vmCustomerImport = new CImportAccountViewModel().ToCustomerOrSupplierImportViewModel(line, ',', colMap);
                                    if (vmCustomerImport.IsValid)
                                    {
                                        // The account type is set to customer here, after parsing,
                                        // for each valid row.
                                        vmCustomerImport.AccountType = enAccountType.CUSTOMER;
                                        WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_CUSTOMER", "Importing Customer {0}. Please wait..."), vmCustomerImport.SupplierName));
                                        var rc = CClientContext.Current.LinkedPOS.ImportAccount(vmCustomerImport);
                                        // Only failures are logged, each with the raw line so it
                                        // can be found in the file. OK results write nothing.
                                        if (rc != LinkedPOS.Exceptions.enReturnCode.OK)
                                        {
                                            if (rc == LinkedPOS.Exceptions.enReturnCode.ACCOUNT_ALREADY_EXISTS)
                                            {
                                                File.AppendAllText(logFileName, string.Format(@"Account Number already exists. [{0}]", line) + Environment.NewLine);
                                            }
                                            else
                                            {
                                                File.AppendAllText(logFileName, string.Format("[{0}] [{1}]", rc.ToString(), line) + Environment.NewLine);
                                            }
                                        }
                                    }
                                }
                            }
                        } while (line != null);
                    }
                    // Hides the wait dialog after a full pass; the finally block hides it again on
                    // every path.
                    CUtility.InvokeUIMethod(this.FindForm(), () => WaitDialog.HideWaitDialog());
                }
                catch (Exception ex)
                {
                    // Any read or import exception stops the whole run, so lines after the failing
                    // one are not processed.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () =>
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_CUSTOMER_LIST", "Error occurred during import of Customers List."));
                    });
                }
                finally
                {
                    CUtility.InvokeUIMethod(this.FindForm(), () => WaitDialog.HideWaitDialog());
                }
            });

            // Shown on the UI thread once the task has been started; the worker updates its
            // message for each imported row.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));
            // The result is OK as soon as the import has started; it says nothing about how many
            // rows succeeded.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns without importing; only the first line read in Load has been touched.
            this.DialogResult = DialogResult.Cancel;
        }

        #region Designer

        /// <summary>
        /// Holds components created with it, such as the two layout panels, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnImport;
        private ElteRio.Windows.PanelEx pnlClientArea;
        private ElteRio.Windows.CheckBoxEx cbFirstRowContainsColumnHeaders;
        private ElteRio.Windows.PanelEx pnlGridWrapper;
        /// <summary>
        /// Both columns are ReadOnly, so mapping cells change only through the floating combo.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvColumnMapping;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExternlaColumns;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tableLayoutPanel1;

        /// <summary>
        /// Releases the designer container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, CellClick and both button Click handlers that
        /// drive the rest of the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportCustomersFromCSVFileDialog));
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
            this.tblMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlClientArea.SuspendLayout();
            this.pnlGridWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).BeginInit();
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
            this.tblMain.Size = new System.Drawing.Size(548, 525);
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
            this.lblHeading.Text = "IMPORT_CUSTOMERS";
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
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 485);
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
            this.pnlClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClientArea.Location = new System.Drawing.Point(5, 35);
            this.pnlClientArea.Margin = new System.Windows.Forms.Padding(5);
            this.pnlClientArea.Name = "pnlClientArea";
            this.pnlClientArea.Padding = new System.Windows.Forms.Padding(10);
            this.pnlClientArea.Size = new System.Drawing.Size(538, 445);
            this.pnlClientArea.TabIndex = 2;
            // 
            // pnlGridWrapper
            // 
            this.pnlGridWrapper.Controls.Add(this.dgvColumnMapping);
            this.pnlGridWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridWrapper.Location = new System.Drawing.Point(15, 35);
            this.pnlGridWrapper.Name = "pnlGridWrapper";
            this.pnlGridWrapper.Size = new System.Drawing.Size(508, 395);
            this.pnlGridWrapper.TabIndex = 1;
            // 
            // dgvColumnMapping
            // 
            this.dgvColumnMapping.AllowUserToAddRows = false;
            this.dgvColumnMapping.AllowUserToDeleteRows = false;
            this.dgvColumnMapping.AllowUserToResizeRows = false;
            this.dgvColumnMapping.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColumnMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvColumnMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumnMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemColumns,
            this.ExternlaColumns});
            this.dgvColumnMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvColumnMapping.Location = new System.Drawing.Point(6, 6);
            this.dgvColumnMapping.Name = "dgvColumnMapping";
            this.dgvColumnMapping.RowHeadersVisible = false;
            this.dgvColumnMapping.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvColumnMapping.Size = new System.Drawing.Size(496, 383);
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
            this.cbFirstRowContainsColumnHeaders.Location = new System.Drawing.Point(15, 15);
            this.cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
            this.cbFirstRowContainsColumnHeaders.Size = new System.Drawing.Size(508, 20);
            this.cbFirstRowContainsColumnHeaders.TabIndex = 0;
            this.cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
            this.cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // ImportCustomersFromCSVFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 550);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 32);
            this.Name = "ImportCustomersFromCSVFileDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IMPORT_CUSTOMERS";
            this.Load += new System.EventHandler(this.ImportCustomersFromCSVFileDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlClientArea.ResumeLayout(false);
            this.pnlClientArea.PerformLayout();
            this.pnlGridWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumnMapping)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

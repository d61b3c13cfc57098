/*
 * Lets the user map the fourteen customer fields to columns of a delimited text file and then
 * imports every line of that file as a customer account. On load, the first line of
 * SelectedFileName is read and split on a comma, and each field row in the grid is filled with the
 * token at the same position. The separator box and the floating combo box can change that
 * mapping. The mapping is kept in each value cell's Tag as a 1-based column number, with 0 meaning
 * unmapped. On import those Tags become a zero-based column map, and a background task reads the
 * file again, sending each valid line to LinkedPOS.ImportAccount and logging failed lines.
 * SelectedFileName must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class ImportCustomersFromTextFileDialog : ThemedForm
    {
        #region Public Constants...
        /// <summary>
        /// Grid row positions for each customer field. They must match the order in which the Load
        /// handler adds rows, and they are also the keys of the column map passed to
        /// ToCustomerOrSupplierImportViewModel.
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
        #endregion

        #region Private Members...
        /// <summary>
        /// Tokens of the file's first line, split with the current separator; rebuilt by Load and
        /// by every separator change that reaches a split.
        /// </summary>
        private String[] m_Line1Tokens;
        /// <summary>
        /// Drop-down placed over the clicked value cell. Its Tag holds that cell, and item index i
        /// stands for column i (1-based), with index 0 as the blank "unmapped" entry.
        /// </summary>
        private ComboBox m_ExternalColumns;
        #endregion

        #region Public Properties...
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
        private string m_SelectedSourceType = "";

        /// <summary>
        /// Path opened by both the Load handler and the import task; it has to be assigned before
        /// the dialog is shown.
        /// </summary>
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
        private string m_SelectedFileName = "";

        /// <summary>
        /// Separator handed to the line parser during import. It changes only when the box holds a
        /// single character or the word "Tab".
        /// </summary>
        private char m_Separator = ',';
        /// <summary>
        /// First line of the file as read on load; null when opening or reading failed.
        /// </summary>
        private string m_Line1 = "";
        #endregion

        #region Construction / Initialisation
        /// <summary>
        /// Builds the controls, then adds a hidden drop-down list used to pick the source column
        /// for a field.
        /// </summary>
        public ImportCustomersFromTextFileDialog()
        {
            InitializeComponent();
            CLocale.SetLayout(this);

            m_ExternalColumns = new System.Windows.Forms.ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Visible = false,
            };

            // Adding the drop-down to the grid's own Controls puts its Location in grid
            // coordinates, the same ones GetCellDisplayRectangle returns.
            dgvColumnMapping.Controls.Add(m_ExternalColumns);
            m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;

            lblValueSeparator.Text = CLocale.GetTextByName(lblValueSeparator.Text, "Field Separator");

        }

        /// <summary>
        /// Reads only the first line, to offer sample values for the mapping, then builds the fixed
        /// field rows and applies the default positional mapping.
        /// </summary>
        private void ImportCustomersFromTextFileDialog_Load(object sender, EventArgs e)
        {
            // Skips file access when the form is hosted in the designer.
            if (this.DesignMode)
                return;

            try
            {
                // FileShare.None keeps other processes from opening the file until the using
                // blocks close it.
                using (var fs = System.IO.File.Open(this.SelectedFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    using (var rd = new System.IO.StreamReader(fs))
                    {
                        m_Line1 = rd.ReadLine();
                    }
                }
            }
            catch
            {
                // An unreadable file leaves m_Line1 null, which the separator handler later treats
                // as "nothing to split".
                m_Line1 = null;
                this.btnImport.Enabled = false;
            }

            // A file whose first line is empty or blank is reported the same way; the handler
            // keeps going, so the dialog still opens with empty mappings and a disabled Import
            // button.
            if (string.IsNullOrWhiteSpace(m_Line1))
            {
                Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
                this.btnImport.Enabled = false;
            }

            // Each row holds a grey read-only label cell and an empty value cell that the mapping
            // code fills later. The order of these fourteen blocks must stay in step with the
            // ROW_INDEX constants.
            DataGridViewRow dgrNewRow = null;
            DataGridViewTextBoxCell dtcNameCell = null;
            DataGridViewTextBoxCell dtcValueCell = null;
            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("ACCOUNT_NO", "Account Number");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);


            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("NAME", "Name");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("GENDER", "Gender");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_TYPE", "Identity Document Type");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_NUMBER", "Identity Document Number");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("EMAIL", "Email");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("MOBILE", "Mobile");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("PHONE", "Phone");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("FAX", "Fax");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("ADDRESS", "Address");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);


            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("CITY", "City");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("STATE_OR_PROVINCE", "State Or Province");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Postal Code");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);
            dgrNewRow = new DataGridViewRow();
            dtcNameCell = new DataGridViewTextBoxCell();
            dtcNameCell.Value = CLocale.GetTextByName("COUNTRY", "Country");
            dtcNameCell.Style.BackColor = SystemColors.Control;
            dgrNewRow.Cells.Add(dtcNameCell);
            dtcValueCell = new DataGridViewTextBoxCell();
            dgrNewRow.Cells.Add(dtcValueCell);

            this.dgvColumnMapping.Rows.Add(dgrNewRow);

            // The first split uses a comma, matching the separator box's initial text, because the
            // box's TextChanged handler is attached after that text is set and does not run here.
            if (!string.IsNullOrWhiteSpace(m_Line1))
            {
                m_Line1Tokens = m_Line1.Split(',');
                PreparingColoumnsMapping(m_Line1Tokens);
            };


        }

        /// <summary>
        /// Re-splits the first line whenever the separator text changes. An empty box disables
        /// Import. A single character becomes the separator. "Tab" in any letter case selects a
        /// tab. Any other text keeps the whole line as one token, and in that case m_Separator and
        /// the Import button stay as they were. Example: typing Tab gives 'T', then "Ta" (one
        /// token), then a tab split.
        /// </summary>
        private void txtValueSeparator_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtValueSeparator.Text))
            {
                this.btnImport.Enabled = false;
            }
            else if (m_Line1 == null)
            {
                // With no readable first line there is nothing to split, so the mapping and the
                // Import button are left unchanged.
                return;
            }
            else if (txtValueSeparator.Text.Length == 1)
            {
                m_Separator = txtValueSeparator.Text[0];
                m_Line1Tokens = m_Line1.Split(txtValueSeparator.Text[0]);
                PreparingColoumnsMapping(m_Line1Tokens);

                this.btnImport.Enabled = true;
            }
            else if (string.Compare(txtValueSeparator.Text, "Tab", true) == 0)
            {
                m_Separator = '\t';
                m_Line1Tokens = m_Line1.Split('\t');
                PreparingColoumnsMapping(m_Line1Tokens);

                this.btnImport.Enabled = true;
            }
            else
            {
                m_Line1Tokens = new string[] { m_Line1 };
                PreparingColoumnsMapping(m_Line1Tokens);
            }
        }

        /// <summary>
        /// Resets every field to the default positional mapping: field row k gets token k and Tag
        /// k+1, or an empty value and Tag 0 when the line has too few tokens. Example: for
        /// "A01,Jane,F", account number, name and gender get A01, Jane and F with Tags 1, 2 and 3,
        /// and the other eleven rows get Tag 0. Returns early on no tokens, leaving the previous
        /// mapping in place.
        /// </summary>
        private void PreparingColoumnsMapping(string[] tokens)
        {
            if (tokens == null || tokens.Length == 0)
                return;

            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Value = tokens?.Length > 0 ? tokens[0] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Tag = (tokens?.Length > 0) ? 1 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Value = tokens?.Length > 1 ? tokens[1] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Tag = (tokens?.Length > 1) ? 2 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Value = tokens?.Length > 2 ? tokens[2] : "";
            dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Tag = (tokens?.Length > 2) ? 3 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Value = tokens?.Length > 3 ? tokens[3] : "";
            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Tag = (tokens?.Length > 3) ? 4 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Value = tokens?.Length > 4 ? tokens[4] : "";
            dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Tag = (tokens?.Length > 4) ? 5 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Value = tokens?.Length > 5 ? tokens[5] : "";
            dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Tag = (tokens?.Length > 5) ? 6 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Value = tokens?.Length > 6 ? tokens[6] : "";
            dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Tag = (tokens?.Length > 6) ? 7 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Value = tokens?.Length > 7 ? tokens[7] : "";
            dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Tag = (tokens?.Length > 7) ? 8 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Value = tokens?.Length > 8 ? tokens[8] : "";
            dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Tag = (tokens?.Length > 8) ? 9 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Value = tokens?.Length > 9 ? tokens[9] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Tag = (tokens?.Length > 9) ? 10 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Value = tokens?.Length > ROW_INDEX_CITY ? tokens[ROW_INDEX_CITY] : "";
            dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag = (tokens?.Length > ROW_INDEX_CITY) ? 11 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Value = tokens?.Length > ROW_INDEX_STATE ? tokens[ROW_INDEX_STATE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag = (tokens?.Length > ROW_INDEX_STATE) ? 12 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Value = tokens?.Length > ROW_INDEX_ZIPCODE ? tokens[ROW_INDEX_ZIPCODE] : "";
            dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag = (tokens?.Length > ROW_INDEX_ZIPCODE) ? 13 : 0;

            dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Value = tokens?.Length > ROW_INDEX_COUNTRY ? tokens[ROW_INDEX_COUNTRY] : "";
            dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag = (tokens?.Length > ROW_INDEX_COUNTRY) ? 14 : 0;


            // Rebuilds the drop-down from the new tokens so that an item's index equals the Tag
            // value stored for that column. The blank first item, value 0, unmaps a field.
            this.m_ExternalColumns.Items.Clear();
            this.m_ExternalColumns.Items.Add(new CListBoxInt32Item
            {
                Text = "",
                Value = 0
            });
            for (int i = 0; i < tokens.Length; i++)
            {
                this.m_ExternalColumns.Items.Add(new CListBoxInt32Item
                {
                    Text = tokens[i],
                    Value = i + 1
                });
            }

        }

        /// <summary>
        /// Opens the column picker when a value cell is clicked. Header clicks have RowIndex -1,
        /// and label-column clicks are ignored.
        /// </summary>
        private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // The drop-down is sized and placed over the cell's visible rectangle, so it looks
                // like an in-place editor.
                var rect = this.dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                this.m_ExternalColumns.Size = new System.Drawing.Size(rect.Width, rect.Height);
                this.m_ExternalColumns.Location = new System.Drawing.Point(rect.X, rect.Y);
                m_ExternalColumns.Visible = true;
                // Remembers the target cell, so that the selection handler knows where to write
                // the choice.
                m_ExternalColumns.Tag = this.dgvColumnMapping.Rows[e.RowIndex].Cells[1];
                // The cell's Tag is already the index of its current column in the drop-down, so
                // it preselects the current mapping.
                int nSelectedValue = CTypeHelper.ToInt32(((DataGridViewTextBoxCell)this.dgvColumnMapping.Rows[e.RowIndex].Cells[1]).Tag, -1).Value;
                if (nSelectedValue >= 0)
                {
                    this.m_ExternalColumns.SelectedIndex = nSelectedValue;
                }
                // Shown again because setting SelectedIndex above can raise SelectedIndexChanged,
                // and that handler hides the drop-down.
                m_ExternalColumns.Visible = true;
            }
        }

        /// <summary>
        /// Writes the chosen column back to the target cell: the token text for display and the
        /// item index as the 1-based column number in Tag. Picking the blank item stores Tag 0,
        /// which marks the field as unmapped.
        /// </summary>
        private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_ExternalColumns.SelectedIndex >= 0 && this.m_ExternalColumns.Tag is DataGridViewCell)
            {
                ((DataGridViewCell)this.m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)this.m_ExternalColumns.SelectedItem).Text;
                ((DataGridViewCell)this.m_ExternalColumns.Tag).Tag = this.m_ExternalColumns.SelectedIndex;
                m_ExternalColumns.Visible = false;
            }
        }

        /// <summary>
        /// Turns the grid mapping into a map from field row index to zero-based file column, then
        /// starts the import in the background and closes the dialog.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Each value is the cell's Tag minus one. Example: a field mapped to the third column
            // has Tag 3 and gets 2, and an unmapped field has Tag 0 and gets -1.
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

            // Account name is the only required field; the dialog stays open and nothing is logged
            // or read until it is mapped.
            if (colMap[ROW_INDEX_ACCOUNT_NAME] < 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import."));
                return;
            }

            // The checkbox is read here on the UI thread, because the background task must not
            // touch controls.
            bool skipFirstRow = this.cbFirstRowContainsColumnHeaders.Checked;
            // One log file per day under Logs in the application directory. File.AppendAllText
            // creates the file but not a missing directory.
            string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", string.Format("Customers_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "******************STARTING TO IMPORT CUSTOMERS LIST********************************************" + Environment.NewLine);
            File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);

            // Declared outside the lambda and captured by it; the loop also tests line after each
            // pass.
            var line = string.Empty;
            CImportAccountViewModel vmCustomerImport = null;
            // The import runs on a thread pool thread. This handler does not wait for it and goes
            // straight on to show the wait dialog and set DialogResult.
            Task.Run(() =>
            {
                try
                {
                    // The file is opened again from its start, so the first line is read a second
                    // time and is imported unless it is marked as headers.
                    using (var fs = System.IO.File.Open(this.SelectedFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                    {
                        using (var rd = new System.IO.StreamReader(fs))
                        {
                            int i = 0;
                            // A continue inside do-while jumps to the while test. The null from
                            // ReadLine at end of file is skipped as blank and then ends the loop.
                            // Example: a header plus two data lines gives i = 1 skipped, 2 and 3
                            // imported, and 4 null, which stops the loop.
                            do
                            {
                                // A read error is rethrown to the outer catch, which stops the
                                // whole import.
                                try
                                {
                                    i++;
                                    line = rd.ReadLine();
                                }
                                catch
                                {
                                    throw;
                                }

                                if (i == 1 && skipFirstRow)
                                    continue;

                                if (string.IsNullOrWhiteSpace(line))
                                    continue;

                                // Parses the line into a view model using the chosen separator and
                                // column map. Lines the model marks invalid are dropped without a
                                // log entry.
                                vmCustomerImport = new CImportAccountViewModel().ToCustomerOrSupplierImportViewModel(line, m_Separator, colMap);
                                if (vmCustomerImport.IsValid)
                                {
                                    // Every imported account is marked as a customer before it is
                                    // sent.
                                    vmCustomerImport.AccountType = enAccountType.Customer;
                                    // Shows the name taken from SupplierName for each account as
                                    // it is imported.
                                    WaitDialog.UpdateWaitDialogMessage(string.Format(CLocale.GetTextByName("INFO_IMPORTING_CUSTOMER", "Importing Customer {0}. Please wait..."), vmCustomerImport.SupplierName));
                                    // Any return code other than OK is logged with the raw line. A
                                    // duplicate account number gets its own message, and other
                                    // codes are logged by name, so the log lists which lines did
                                    // not import.
                                    enReturnCode rc = CClientContext.Current.LinkedPOS.ImportAccount(vmCustomerImport);
                                    if (rc != enReturnCode.OK)
                                    {
                                        if (rc == enReturnCode.ExternalAccountNoAlreadyExists)
                                        {
                                            File.AppendAllText(logFileName, string.Format("Account Number already exists. [{0}]", line) + Environment.NewLine);
                                        }
                                        else
                                        {
                                            File.AppendAllText(logFileName, string.Format("[{0}] [{1}]", rc.ToString(), line) + Environment.NewLine);
                                        }
                                    }

                                }

                            } while (line != null);

                        }
                    }

                    // UI calls from the worker thread are marshalled through InvokeUIMethod.
                    CUtility.InvokeUIMethod(this.FindForm(), () => {
                        WaitDialog.HideWaitDialog();
                    });


                }
                catch (Exception ex)
                {
                    // The exception is logged, and the error message is shown on the UI thread;
                    // lines imported before the failure stay imported.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this, () => {
                        Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_CUSTOMER_LIST", "Error occurred during import of Customers List."));
                    });
                }
                finally
                {
                    // Runs on every path, so the wait dialog is hidden after both success and
                    // failure.
                    CUtility.InvokeUIMethod(this.FindForm(), () => {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            // Called after the task has started; the task updates this dialog's message and hides
            // it when it finishes.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));


            // Setting DialogResult closes a modal dialog, so the form closes while the import is
            // still running in the background.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog without reading or importing anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}

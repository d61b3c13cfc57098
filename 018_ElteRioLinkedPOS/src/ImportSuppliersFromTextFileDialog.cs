/*
 * Lets the user map the fields of a supplier account to the columns of a delimited text file, then
 * imports the file line by line as suppliers. On load it reads only the first line of
 * SelectedFileName, splits it, and fills a 14-row grid whose second column shows which file column
 * each field takes; by default field i takes column i. Each mapping cell's Tag holds the chosen
 * column as a 1-based number, with 0 meaning unmapped, and one hidden ComboBox is moved over a
 * clicked cell to change that choice. Changing the separator text splits the first line again and
 * resets every mapping. On Import the Tags become a 0-based field-to-column map, the whole file is
 * read again, each valid line is passed to ImportAccount, and failures are appended to a daily log
 * file.
 */
namespace ElteRio.LinkedPOS
{
  using System;
  using System.Windows.Forms;
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using System.Threading.Tasks;
  using ElteRio.Windows;
  using ElteRio.Common;


  public partial class ImportSuppliersFromTextFileDialog : ThemedForm
  {
    /// <summary>
    /// Row positions of the fields in dgvColumnMapping. Load adds the rows in this order,
    /// PreparingColoumnsMapping uses each value as the default token index, and btnImport_Click
    /// uses the same values as colMap keys. A new field therefore needs a constant, a row in Load
    /// and entries in both methods, all at the same position.
    /// </summary>
    public const int ROW_INDEX_ACCOUNT_NUMBER    = 0;
    public const int ROW_INDEX_ACCOUNT_NAME      = 1;
    public const int ROW_INDEX_GENDER            = 2;
    public const int ROW_INDEX_IDENTITY_TYPE     = 3;
    public const int ROW_INDEX_IDENTITY_NUMBER   = 4;
    public const int ROW_INDEX_EMAIL             = 5;
    public const int ROW_INDEX_MOBILE            = 6;
    public const int ROW_INDEX_PHONE             = 7;
    public const int ROW_INDEX_FAX               = 8;
    public const int ROW_INDEX_ADDRESS           = 9;
    public const int ROW_INDEX_CITY              = 10;
    public const int ROW_INDEX_STATE             = 11;
    public const int ROW_INDEX_ZIPCODE           = 12;
    public const int ROW_INDEX_COUNTRY           = 13;



    private string m_SelectedSourceType = "";
    public string SelectedSourceType
    {
      get { return m_SelectedSourceType; }
      set { m_SelectedSourceType = value; }
    }

    /// <summary>
    /// Path of the file to import. It must be set before the form loads, because Load opens it to
    /// read the header line and btnImport_Click opens it again for the import.
    /// </summary>
    private string m_SelectedFileName = "";
    public string SelectedFileName
    {
      get { return m_SelectedFileName; }
      set { m_SelectedFileName = value; }
    }

    /// <summary>
    /// Separator passed to the line parser on import. It starts as ',' to match the designer's
    /// default separator text and the split done in Load. It changes only when the separator text
    /// is a single character or "Tab".
    /// </summary>
    private char m_Separator = ',';
    /// <summary>
    /// First line of the file, read once in Load. It is null or blank when the file could not be
    /// read, and in that case separator edits do not rebuild the mapping.
    /// </summary>
    private string m_Line1 = "";
    private string[] m_Line1Tokens;

    /// <summary>
    /// One editor shared by all mapping cells. Its Tag holds the cell being edited, and each item's
    /// index equals the 1-based column number stored in that cell's Tag.
    /// </summary>
    private ComboBox m_ExternalColumns;

    public ImportSuppliersFromTextFileDialog()
    {
      this.InitializeComponent();
      CLocale.SetLayout(this);

      // The ComboBox is added to the grid's own Controls so that its Location uses grid
      // coordinates, which is what GetCellDisplayRectangle returns. DropDownList limits the choice
      // to the listed header tokens.
      m_ExternalColumns = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
      this.dgvColumnMapping.Controls.Add(this.m_ExternalColumns);

      m_ExternalColumns.SelectedIndexChanged += this.ExternalColumns_SelectedIndexChanged;

      this.lblValueSeparator.Text = CLocale.GetTextByName(this.lblValueSeparator.Text, "Field Separator");
    }

    private void ImportSuppliersFromTextFileDialog_Load(object sender, EventArgs e)
    {
      // The designer also raises Load; returning here keeps it from trying to open a file.
      if (this.DesignMode) return;

      try
      {
        // FileShare.None makes the open fail if the file is already open elsewhere. Any failure,
        // including an empty path, goes to the catch and leaves m_Line1 null.
        using (FileStream fs = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
        {
          using (StreamReader sr = new StreamReader(fs))
          {
            // Only the first line is read here, to supply the column choices. ReadLine returns
            // null on an empty file.
            m_Line1 = sr.ReadLine();
          }
        }
      }
      catch
      {
        m_Line1 = null;
        this.btnImport.Enabled = false;
      }

      // This check covers both a failed read and an empty or blank first line. The grid is still
      // built below, so the dialog lists every field, just with nothing mapped.
      if (string.IsNullOrWhiteSpace(m_Line1))
      {
        Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));
        this.btnImport.Enabled = false;
      }

      // Each of the 14 rows below has a grey field label in the first cell and an empty mapping
      // cell in the second. Both grid columns are read-only, so mappings change only through
      // m_ExternalColumns. The rows must stay in ROW_INDEX_ order.
      DataGridViewRow newRow = null;
      DataGridViewTextBoxCell column1 = null;
      DataGridViewTextBoxCell column2 = null;
      //Row-1
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("ACCOUNT_NO", "Account Number");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-2
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("NAME", "Name");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-3
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("GENDER", "Gender");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-4
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_TYPE", "Identity Document Type");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-5
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("IDENTITY_DOCUMENT_NUMBER", "Identity Document Number");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-6
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("EMAIL", "Email");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-7
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("MOBILE", "Mobile");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-8
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("PHONE", "Phone");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-9
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("FAX", "Fax");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-10
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("ADDRESS", "Address");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-11
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("CITY", "City");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-12
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("STATE_OR_PROVINCE", "State Or Province");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-13
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Postal Code");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);


      //Row-14
      newRow = new DataGridViewRow();

      column1 = new DataGridViewTextBoxCell();
      column1.Value = CLocale.GetTextByName("COUNTRY", "Country");
      column1.Style.BackColor = SystemColors.Control;
      newRow.Cells.Add(column1);

      column2 = new DataGridViewTextBoxCell();
      newRow.Cells.Add(column2);

      this.dgvColumnMapping.Rows.Add(newRow);



      // InitializeComponent attaches the TextChanged handler after the designer has set the
      // default "," text, so the handler never ran for that value. This split does its job for the
      // initial state, using the same comma.
      if (!string.IsNullOrWhiteSpace(m_Line1))
      {
        this.PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] {','}));
      }
    }

    /// <summary>
    /// Runs on every edit of the separator box, which allows at most 3 characters. An empty box
    /// disables Import. One character, e.g. ";", becomes the separator. "Tab" in any letter case
    /// becomes '\t'. Any other two- or three-character text shows the whole first line as one
    /// column and leaves both m_Separator and the Import button unchanged. Every handled case calls
    /// PreparingColoumnsMapping, which throws away manual mappings.
    /// </summary>
    private void txtValueSeparator_TextChanged(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(this.txtValueSeparator.Text))
      {
        this.btnImport.Enabled = false;
        return;
      }
      // With no readable first line there is nothing to split, so the grid keeps empty mappings
      // and the Import button is not re-enabled.
      if (string.IsNullOrWhiteSpace(m_Line1)) return;
      if (this.txtValueSeparator.Text.Length == 1)
      {
        m_Separator = this.txtValueSeparator.Text[0];
        this.PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { this.txtValueSeparator.Text[0] }));
        this.btnImport.Enabled = true;
        return;
      }

      // This typed keyword is how a tab separator is chosen, since the Tab key moves focus out of
      // a standard single-line TextBox.
      if (string.Compare(this.txtValueSeparator.Text, "Tab", true) == 0)
      {
        m_Separator = '\t';
        this.PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(new char[] { '\t' }));
        this.btnImport.Enabled = true;
        return;
      }

      this.PreparingColoumnsMapping(m_Line1Tokens = new string[] { m_Line1} );
    }

    /// <summary>
    /// Resets every mapping to the positional default. The field at row i gets the i-th token as
    /// its text and i + 1 as its Tag, or "" and Tag 0 when the line has fewer tokens. For
    /// "ACC01;Acme;M" split on ';', rows 0-2 get Tags 1-3 and the other eleven rows get Tag 0. The
    /// shared ComboBox is then refilled with a blank entry (value 0) followed by one entry per
    /// token, so each entry's index equals the Tag it stands for.
    /// </summary>
    private void PreparingColoumnsMapping(string[] tokens)
    {
      // String.Split always returns at least one element, so the callers shown here never take
      // this return.
      if (tokens == null || tokens.Length == 0) return;

      this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Value = (tokens != null && tokens.Length >= 0) ? tokens[ROW_INDEX_ACCOUNT_NUMBER] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 0)) ? 1 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Value = (tokens != null && tokens.Length > 1) ? tokens[ROW_INDEX_ACCOUNT_NAME] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 1)) ? 2 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Value = (tokens != null && tokens.Length > 2) ? tokens[ROW_INDEX_GENDER] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_GENDER].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 2)) ? 3 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Value = (tokens != null && tokens.Length > 3) ? tokens[ROW_INDEX_IDENTITY_TYPE] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 3)) ? 4 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Value = (tokens != null && tokens.Length > 4) ? tokens[ROW_INDEX_IDENTITY_NUMBER] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 4)) ? 5 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Value = (tokens != null && tokens.Length > 5) ? tokens[ROW_INDEX_EMAIL] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_EMAIL].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 5)) ? 6 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Value = (tokens != null && tokens.Length > 6) ? tokens[ROW_INDEX_MOBILE] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_MOBILE].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 6)) ? 7 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Value = (tokens != null && tokens.Length > 7) ? tokens[ROW_INDEX_PHONE] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_PHONE].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 7)) ? 8 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Value = (tokens != null && tokens.Length > 8) ? tokens[ROW_INDEX_FAX] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_FAX].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 8)) ? 9 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Value = (tokens != null && tokens.Length > 9) ? tokens[ROW_INDEX_ADDRESS] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_ADDRESS].Cells[1].Tag   = ((tokens != null) && (tokens.Length > 9)) ? 10 : 0;
      
      this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_CITY) ? tokens[ROW_INDEX_CITY] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_CITY].Cells[1].Tag   = ((tokens != null) && (tokens.Length > ROW_INDEX_CITY)) ? 11 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_STATE) ? tokens[ROW_INDEX_STATE] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_STATE].Cells[1].Tag   = ((tokens != null) && (tokens.Length > ROW_INDEX_STATE)) ? 12 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_ZIPCODE) ? tokens[ROW_INDEX_ZIPCODE] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE].Cells[1].Tag   = ((tokens != null) && (tokens.Length > ROW_INDEX_ZIPCODE)) ? 13 : 0;

      this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Value = (tokens != null && tokens.Length > ROW_INDEX_COUNTRY) ? tokens[ROW_INDEX_COUNTRY] : "";
      this.dgvColumnMapping.Rows[ROW_INDEX_COUNTRY].Cells[1].Tag   = ((tokens != null) && (tokens.Length > ROW_INDEX_COUNTRY)) ? 14 : 0;

      // Clearing the items resets SelectedIndex to -1, which can raise SelectedIndexChanged; the
      // guard in that handler ignores index -1.
      this.m_ExternalColumns.Items.Clear();
      this.m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = "", Value = 0 });
      for (int j = 0; j < tokens.Length; j++)
      {
        this.m_ExternalColumns.Items.Add(new CListBoxInt32Item() { Text = tokens[j], Value = j + 1 });
      }
    }

    /// <summary>
    /// Only clicks on a mapping cell (column 1) of a data row open the editor; header clicks have
    /// RowIndex -1.
    /// </summary>
    private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex == 1 && e.RowIndex >= 0)
      {
        // Passing true returns only the visible part of the cell, so the editor does not spill
        // past the grid, which has no scroll bars.
        Rectangle cellrect = this.dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
        this.m_ExternalColumns.Size = new System.Drawing.Size(cellrect.Width, cellrect.Height);
        this.m_ExternalColumns.Location = new System.Drawing.Point(cellrect.X, cellrect.Y);
        this.m_ExternalColumns.Visible = true;
        this.m_ExternalColumns.Tag = this.dgvColumnMapping.Rows[e.RowIndex].Cells[1];
        // Reads the cell's stored column number, with -1 as the second argument. Only a
        // non-negative result is applied, so the editor opens on the cell's current choice.
        int? oldIndex = CTypeHelper.ToInt32(this.dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1);
       if(oldIndex.Value >= 0)
       {
          this.m_ExternalColumns.SelectedIndex = oldIndex.Value;
       }
        // The editor is shown again because setting a different SelectedIndex just above runs
        // ExternalColumns_SelectedIndexChanged, which writes the same choice back and hides the
        // editor.
        this.m_ExternalColumns.Visible = true;
      }
    }

    /// <summary>
    /// Writes the chosen header text and its index into the clicked cell. Choosing the blank entry
    /// stores Tag 0, which unmaps the field.
    /// </summary>
    private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
    {

      // Index -1 occurs while Items.Clear runs, and Tag is null until the first cell click. Both
      // checks keep the handler from writing anywhere except a clicked mapping cell. The stored
      // Tag is the item index, which is the same 1-based column number that
      // PreparingColoumnsMapping assigns.
      if (m_ExternalColumns.SelectedIndex >= 0 && m_ExternalColumns.Tag is DataGridViewCell)
      {
        ((DataGridViewCell)m_ExternalColumns.Tag).Value = ((CListBoxInt32Item)m_ExternalColumns.SelectedItem).Text;
        ((DataGridViewCell)m_ExternalColumns.Tag).Tag   = m_ExternalColumns.SelectedIndex;
        // Hiding the editor ends the edit; changing the same mapping again takes another click on
        // its cell.
        this.m_ExternalColumns.Visible = false;
      }
    }

    /// <summary>
    /// Builds colMap, keyed by the ROW_INDEX_ constants, from each mapping cell's Tag minus one.
    /// This turns the 1-based choice into a 0-based column index: Tag 3 gives column 2, and the
    /// blank entry's Tag 0 gives -1. The file is then read again from the start, and each line is
    /// parsed with m_Separator and colMap.
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e)
    {
      Dictionary<int, int> colMap = new Dictionary<int, int>();

      colMap[ROW_INDEX_ACCOUNT_NUMBER]   = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NUMBER ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_ACCOUNT_NAME]     = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ACCOUNT_NAME   ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_GENDER]           = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_GENDER         ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_IDENTITY_TYPE]    = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_TYPE  ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_IDENTITY_NUMBER]  = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_IDENTITY_NUMBER].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_EMAIL]            = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_EMAIL          ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_MOBILE]           = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_MOBILE         ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_PHONE]            = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_PHONE          ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_FAX]              = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_FAX            ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_ADDRESS]          = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ADDRESS        ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_CITY]             = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_CITY           ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_STATE]            = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_STATE          ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_ZIPCODE]          = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_ZIPCODE        ].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_COUNTRY]          = CTypeHelper.ToInt32(dgvColumnMapping.Rows[ROW_INDEX_COUNTRY        ].Cells[1].Tag, -1).Value - 1;



      // Account Name is the only required field; every other field, Account Number included, may
      // stay unmapped and reach the parser with a negative index.
      if (colMap[ROW_INDEX_ACCOUNT_NAME] < 0)
      {
        Msg.Err(CLocale.GetTextByName("ERR_ACCOUNT_NAME_NOT_MAPPED", "Account Name must be mapped for import."));
        return;
      }
     
      // The checkbox is read once here, and the import work uses this captured value.
      bool skipFirstRow = this.cbFirstRowContainsColumnHeaders.Checked;


      // One log file per day in the Logs folder under the application directory. Runs on the same
      // day append to the same file, and each run is marked by the banner lines below.
      string logFileName = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs",
        string.Format("Suppliers_Import_{0}.log",
        DateTime.Now.ToString("dd-MM-yyyy")));
      File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);
      File.AppendAllText(logFileName, "******************STARTING TO IMPORT SUPPLIERS LIST********************************************" + Environment.NewLine);
      File.AppendAllText(logFileName, "*******************************************************************************************" + Environment.NewLine);


      string line = string.Empty;
      var vmSupplierImport = null as LinkedPOS.IntegrationKit.CImportAccountViewModel;
      // The whole file is read and imported off the UI thread once the wait dialog is shown. Errors
      // are logged and shown through InvokeUIMethod, and the wait dialog closes when this ends.
      WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), () =>
      {
        try
        {
          using (FileStream fs = File.Open(this.SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
          {
            using (StreamReader sr = new StreamReader(fs))
            {
              // index counts every line read, so index 1 is the file's first line whatever it
              // contains.
              int index = 0;
              do
              {
                try
                {
                  index++;
                  line = sr.ReadLine();
                }
                catch
                {
                  // A failed read ends the import and is reported by the outer catch.
                  throw;
                }
                // In a do-while, continue jumps to the while test, so skipping a line still lets
                // the loop end once ReadLine has returned null.
                if (index == 1 && skipFirstRow) continue;
                // At end of file ReadLine returns null and is caught by this check; the while test
                // that follows then ends the import.
                if (string.IsNullOrWhiteSpace(line)) continue;
                
                // Builds one account from the line, splitting it with m_Separator and picking
                // fields through colMap. Lines it marks as not valid are skipped without a log
                // entry.
                vmSupplierImport = new LinkedPOS.IntegrationKit.CImportAccountViewModel().ToCustomerOrSupplierImportViewModel(line, this.m_Separator, colMap);
                if (vmSupplierImport.IsValid)
                {
                  // Marks the account as a supplier before it is sent.
                  vmSupplierImport.AccountType = LinkedPOS.IntegrationKit.enAccountType.Supplier;
                  WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_IMPORTING_SUPPLIER", "Importing Supplier {0}. Please wait..."), vmSupplierImport.SupplierName));
                  // Each line is sent in its own call. A non-success return code is logged
                  // together with the raw line, and the loop moves on to the next line.
                  LinkedPOS.Exceptions.enReturnCode returnCode = LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.ImportAccount(vmSupplierImport);
                  if (returnCode != LinkedPOS.Exceptions.enReturnCode.Success)
                  {
                    // A duplicate account number gets its own readable message; any other code is
                    // logged by its enum name.
                    if (returnCode == LinkedPOS.Exceptions.enReturnCode.CustomerCodeAlreadyExists)
                    {
                      File.AppendAllText(logFileName, string.Format("Account Number already exists. [{0}]", line) + Environment.NewLine);
                    }
                    else
                    {
                      File.AppendAllText(logFileName, string.Format("[{0}] [{1}]", returnCode.ToString(), line) + Environment.NewLine);
                    }
                  }
                }
              }
              while (line != null);
            }
          }
        }
        catch (Exception ex)
        {
          // A failed open or read stops the loop at that point. The exception is written to the
          // application log, not to the import log file.
          CLoggingHelper.INSTANCE.Write(ex);
          CUtility.InvokeUIMethod(this, () =>
          {
            Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_SUPPLIER_LIST", "Error occurred during import of Suppliers List."));
          });
        }
      });

      // Setting DialogResult closes this dialog once the import has ended.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Closes the dialog without importing; nothing has been read or logged yet at this point.
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
  }


}

/*
 * Lets the user map the columns of a comma-separated file onto item code, item name and quantity,
 * then reads the file and turns each matched row into a priced item with its quantity. The Load
 * handler reads only the first line to fill the mapping grid and its overlay drop-down. Each
 * chosen mapping is kept as a 1-based position in the grid cell's Tag. The Import button turns
 * those Tags into 0-based column indexes and hands them to a worker task. That task parses every
 * line, looks items up in the sellable-item cache by code or name, and fills m_ItemsList or
 * m_ItemsNotFound. Callers set SelectedFileName and the flags before showing the form and read the
 * two lists afterwards.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
  /// <summary>
  /// Modal form; the caller must set SelectedFileName before Load runs, because Load opens that
  /// path straight away.
  /// </summary>
  public class ImportStockTransferFromCSVFileDialog : ThemedForm
  {
    #region Enum
    /// <summary>
    /// These values are both the grid row order built in Load and the keys of the column map passed
    /// to the row parser, so the two must stay in step.
    /// </summary>
    public const int ROW_INDEX_ITEM_CODE = 0;
    public const int ROW_INDEX_ITEM_NAME = 1;
    public const int ROW_INDEX_ITEM_QTY = 2;
    #endregion

    #region Data Members
    /// <summary>
    /// Drop-down that floats over the clicked mapping cell; its item at index 0 is a blank entry
    /// and index i+1 is file column i.
    /// </summary>
    private ComboBox m_ExternalColumns;
    private string m_SelectedSourceType = String.Empty;
    private string m_SelectedFileName = String.Empty;
    private bool m_FindItemByItemCode;
    private bool m_FindItemByItemName;
    private bool m_IncludeItemsWithZeroQuantity;
    /// <summary>
    /// Receives a separate VMItem for each matched row whose quantity passes the zero-quantity
    /// rule.
    /// </summary>
    private List<VMItem> m_ItemsList = new List<VMItem>();
    /// <summary>
    /// Receives the parsed row for each valid line that matched no cached item; the Import handler
    /// lists these for the user.
    /// </summary>
    private List<CImportStockTransferViewModel> m_ItemsNotFound = new List<CImportStockTransferViewModel>();
    private string m_Line1 = string.Empty;
    /// <summary>
    /// Header tokens from the first line, split on commas with no handling of quoted fields.
    /// </summary>
    private string[] m_Line1Tokens;
    private bool m_StockReturn = false;
    #endregion

    #region Controls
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
    #endregion

    #region Properties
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

    public bool FindItemByItemCode
    {
      get
      {
        return m_FindItemByItemCode;
      }
      set
      {
        m_FindItemByItemCode = value;
      }
    }

    public bool FindItemByItemName
    {
      get
      {
        return m_FindItemByItemName;
      }
      set
      {
        m_FindItemByItemName = value;
      }
    }

    public bool IncludeItemsWithZeroQuantity
    {
      get
      {
        return m_IncludeItemsWithZeroQuantity;
      }
      set
      {
        m_IncludeItemsWithZeroQuantity = value;
      }
    }

    /// <summary>
    /// The setter replaces the list the import appends to, so a caller can hand in a list that
    /// already holds items.
    /// </summary>
    public List<VMItem> _ItemsList
    {
      get
      {
        return m_ItemsList;
      }

      set
      {
        m_ItemsList = value;
      }
    }

    /// <summary>
    /// No setter, but the returned list itself is the one the import fills.
    /// </summary>
    public List<CImportStockTransferViewModel> ItemsNotFound
    {
      get
      {
        return m_ItemsNotFound;
      }
    }

    public bool StockReturn
    {
      get
      {
        return m_StockReturn;
      }
      set
      {
        m_StockReturn = value;
      }
    }
    #endregion
    /// <summary>
    /// Builds the designer controls first, because the overlay drop-down is added to the grid
    /// created in InitializeComponent.
    /// </summary>
    public ImportStockTransferFromCSVFileDialog()
    {
      CLocale.SetLayout(this);

      InitializeComponent();

      m_ExternalColumns = new ComboBox
      {
        DropDownStyle = ComboBoxStyle.DropDownList,
        Visible = false
      };

      // Making the drop-down a child of the grid puts its Location in grid coordinates, the same
      // space GetCellDisplayRectangle reports in.
      dgvColumnMapping.Controls.Add(m_ExternalColumns);

      m_ExternalColumns.SelectedIndexChanged += ExternalColumns_SelectedIndexChanged;
    }

    /// <summary>
    /// Reads the file's first line, builds three mapping rows in ROW_INDEX order and, if the line
    /// is not blank, fills in the default mapping from its tokens.
    /// </summary>
    private void ImportItemsFromCSVFileDialog_Load(object sender, EventArgs e)
    {
      // Can't load in design mode
      if (DesignMode)
      {
        return;
      }

      // The heading and caption otherwise keep the designer text "STOCK_TRANSFER".
      if (StockReturn)
      {
        Text = CLocale.GetTextByName("STOCK_RETURN", "Stock Return");
        lblHeading.Text = CLocale.GetTextByName("STOCK_RETURN", "Stock Return");
      }

      try
      {
        // FileShare.None makes the open fail if another process already holds the file open. Only
        // one line is read, and the stream is closed before Load ends.
        using (FileStream _FileStream = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.None))
        {
          using (StreamReader _StreamReader = new StreamReader(_FileStream))
          {
            m_Line1 = _StreamReader.ReadLine();
          }
        }
      }
      catch
      {
        // Any open or read failure lands here; the blank check below then shows the error message.
        m_Line1 = null;
        btnImport.Enabled = false;
      }

      if (String.IsNullOrWhiteSpace(m_Line1))
      {
        Msg.Err(CLocale.GetTextByName("ERR_READING_FILE", "Error reading file."));

        btnImport.Enabled = false;
      }

      // Preparing coloumns mapping
      DataGridViewRow dr = null;
      DataGridViewTextBoxCell cell = null;

      #region ITEM CODE
      // Each row's first cell is a shaded caption and its second cell starts empty until a file
      // column is mapped to it.
      dr = new DataGridViewRow();

      cell = new DataGridViewTextBoxCell
      {
        Value = CLocale.GetTextByName("ITEM_CODE", "Item Code")
      };

      cell.Style.BackColor = SystemColors.Control;

      dr.Cells.Add(cell);

      cell = new DataGridViewTextBoxCell();

      dr.Cells.Add(cell);

      dgvColumnMapping.Rows.Add(dr);
      #endregion

      #region ITEM NAME
      dr = new DataGridViewRow();

      cell = new DataGridViewTextBoxCell
      {
        Value = CLocale.GetTextByName("ITEM_NAME", "Item Name")
      };

      cell.Style.BackColor = SystemColors.Control;

      dr.Cells.Add(cell);

      cell = new DataGridViewTextBoxCell();

      dr.Cells.Add(cell);

      dgvColumnMapping.Rows.Add(dr);
      #endregion

      #region ITEM QTY
      dr = new DataGridViewRow();

      // The quantity caption depends on StockReturn, which the caller has to set before the form
      // loads.
      cell = new DataGridViewTextBoxCell
      {
        Value = StockReturn ? CLocale.GetTextByName("RETURN_QUANTITY", "Return Quantity") : CLocale.GetTextByName("TRANSFER_QUANTITY", "Transfer Quantity")
      };

      cell.Style.BackColor = SystemColors.Control;

      dr.Cells.Add(cell);

      cell = new DataGridViewTextBoxCell();

      dr.Cells.Add(cell);

      dgvColumnMapping.Rows.Add(dr);
      #endregion

      // The mapping is left empty when the first line was missing or blank, so the rows' Tags stay
      // null.
      if (!String.IsNullOrWhiteSpace(m_Line1))
      {
        PreparingColoumnsMapping(m_Line1Tokens = m_Line1.Split(','));
      }
    }

    /// <summary>
    /// Default mapping is positional: file column 0 goes to the code row, column 1 to name, column
    /// 2 to quantity. Each Tag holds the matching drop-down index, which is one more than the
    /// column index.
    /// </summary>
    private void PreparingColoumnsMapping(String[] tokens)
    {
      if ((tokens == null) || (tokens.Length == 0))
      {
        return;
      }

      dgvColumnMapping.Rows[0].Cells[1].Value = (tokens != null) && (tokens.Length > 0) ? tokens[0] : String.Empty;
      // The early return above means this row's Tag is 1 whenever execution gets here. For
      // "Code,Name,Qty" the three Tags become 1, 2 and 3.
      dgvColumnMapping.Rows[0].Cells[1].Tag = (tokens == null) || (tokens.Length == 0) ? 0 : 1;

      dgvColumnMapping.Rows[1].Cells[1].Value = (tokens != null) && (tokens.Length > 1) ? tokens[1] : String.Empty;
      // With a one-token line such as "Code", the name and quantity rows get an empty value and
      // Tag 0, the blank drop-down entry.
      dgvColumnMapping.Rows[1].Cells[1].Tag = (tokens != null) && (tokens.Length > 1) ? 2 : 0;

      dgvColumnMapping.Rows[2].Cells[1].Value = (tokens != null) && (tokens.Length > 2) ? tokens[2] : String.Empty;
      dgvColumnMapping.Rows[2].Cells[1].Tag = (tokens != null) && (tokens.Length > 2) ? 3 : 0;

      m_ExternalColumns.Items.Clear();

      // The blank entry at index 0 lets a row be unmapped; at import its Tag 0 becomes column -1.
      m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = String.Empty, Value = 0 });

      for (int i = 0; i < tokens.Length; i++)
      {
        // Value is i + 1, so it always equals the item's drop-down index, which is what the Tags
        // store.
        m_ExternalColumns.Items.Add(new CListBoxInt32Item { Text = tokens[i], Value = i + 1 });
      }
    }

    /// <summary>
    /// Only clicks on the mapping column (index 1) of a real row open the drop-down; header clicks
    /// arrive with RowIndex -1.
    /// </summary>
    private void dgvColumnMapping_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if ((e.ColumnIndex == 1) &&
          (e.RowIndex >= 0))
      {
        Rectangle _CellDisplayRect = dgvColumnMapping.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

        m_ExternalColumns.Size = new Size(_CellDisplayRect.Width, _CellDisplayRect.Height);
        m_ExternalColumns.Location = new Point(_CellDisplayRect.X, _CellDisplayRect.Y);

        m_ExternalColumns.Visible = true;
        // The Tag records which cell the next selection writes back to.
        m_ExternalColumns.Tag = dgvColumnMapping.Rows[e.RowIndex].Cells[1];

        // A null Tag, as when no tokens were read, gives -1, so nothing is preselected.
        int _CurrentSelectedIndex = CTypeHelper.ToInt32(dgvColumnMapping.Rows[e.RowIndex].Cells[1].Tag, -1).Value;

        if (_CurrentSelectedIndex >= 0)
        {
          m_ExternalColumns.SelectedIndex = _CurrentSelectedIndex;
        }

        // Setting SelectedIndex above can raise SelectedIndexChanged, whose handler hides the
        // drop-down, so it is shown again here.
        m_ExternalColumns.Visible = true;
      }
    }

    /// <summary>
    /// Copies the chosen column's header text into the target cell and its index into the cell's
    /// Tag. For example, picking "Qty" at index 3 stores Tag 3, which later maps to column 2.
    /// </summary>
    private void ExternalColumns_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedIndex becomes -1 when the items are cleared, and no cell has been clicked yet
      // when the combo's Tag is empty. Both cases are ignored.
      if ((m_ExternalColumns.SelectedIndex >= 0) &&
          (m_ExternalColumns.Tag is DataGridViewCell))
      {
        ((DataGridViewCell)m_ExternalColumns.Tag).Value = (m_ExternalColumns.SelectedItem as CListBoxInt32Item).Text;
        ((DataGridViewCell)m_ExternalColumns.Tag).Tag = m_ExternalColumns.SelectedIndex;

        m_ExternalColumns.Visible = false;
      }
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
      Dictionary<int, int> colMap = new Dictionary<int, int>();

      // The Tag minus one gives the 0-based column. A blank choice (Tag 0) gives -1, and a null
      // Tag gives -1 - 1 = -2.
      colMap[ROW_INDEX_ITEM_CODE] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[0].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_ITEM_NAME] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[1].Cells[1].Tag, -1).Value - 1;
      colMap[ROW_INDEX_ITEM_QTY] = CTypeHelper.ToInt32(dgvColumnMapping.Rows[2].Cells[1].Tag, -1).Value - 1;

      // Only the name column is required here; an unmapped code or quantity column is passed on as
      // a negative index.
      if (colMap[ROW_INDEX_ITEM_NAME] < 0)
      {
        Msg.Err(CLocale.GetTextByName("ERR_ITEM_NAME_NOT_MAPPED", "Item Name must be mapped for import."));

        return;
      }

      bool _SkipFirstRow = cbFirstRowContainsColumnHeaders.Checked;
      // One log file per day, named from the day-month-year date, inside the Logs folder of the
      // application directory.
      string _LogFileForItemsImport = Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs", String.Format("Item_Import_{0}.log", DateTime.Now.ToString("dd-MM-yyyy")));

      System.IO.File.AppendAllText(_LogFileForItemsImport, "*******************************************************************************************" + Environment.NewLine);
      System.IO.File.AppendAllText(_LogFileForItemsImport, "******************STARTING TO IMPORT ITEMS LIST********************************************" + Environment.NewLine);
      System.IO.File.AppendAllText(_LogFileForItemsImport, "*******************************************************************************************" + Environment.NewLine);

      string _Line = String.Empty;
      CImportStockTransferViewModel vmStockTransferItemImport = null;
      VMItem _Item = null;
      VMItem _CopyOfItem = null;
      string _LookupKeyItemCodeOrName = String.Empty;

      // The file is parsed on a worker thread. The shared lists and the loop variables declared
      // above are written from inside this task.
      Task.Run(() =>
      {
        try
        {
          CLoggingHelper.INSTANCE.Write("Starting to import file [" + SelectedFileName + "]. FindItemByItemCode=" + FindItemByItemCode.ToString() +
            ", FindItemByItemName=" + FindItemByItemName.ToString() + ", IncludeItemsWithZeroQuantity=" + IncludeItemsWithZeroQuantity.ToString());

          // FileShare.Read lets other readers keep the file open while it is parsed.
          using (FileStream _FileStream = File.Open(SelectedFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
          {
            using (StreamReader _StreamReader = new StreamReader(_FileStream))
            {
              int _LineNo = 0;

              // The loop runs until ReadLine returns null. That final null pass is skipped by the
              // blank-line check, and a failed read ends the loop and goes to the outer catch.
              do
              {
                try
                {
                  _LineNo++;
                  _Line = _StreamReader.ReadLine();
                }
                catch
                {
                  throw;
                }

                // The first line read triggers the copy to the imports location even when that
                // line is a header. If the first line is skipped, continue goes to the while test,
                // which passes because the line is not null.
                if (_LineNo == 1)
                {
                  CImportHelper.CopyFileToImports(SelectedFileName);

                  if (_SkipFirstRow)
                  {
                    continue;
                  }
                }

                if (!String.IsNullOrWhiteSpace(_Line))
                {
                  CLoggingHelper.INSTANCE.Write(_Line);

                  // The row parser takes the delimiter and the column map keyed by ROW_INDEX
                  // constants; rows it marks invalid are only logged.
                  vmStockTransferItemImport = new CImportStockTransferViewModel().ToStockTransferImportViewModel(_Line, ',', colMap);

                  if (!vmStockTransferItemImport.IsValid)
                  {
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, String.Format("Failed to import line : {0}. Failed Reason : {1}", _Line, vmStockTransferItemImport.FailReason));
                  }
                  else
                  {
                    WaitDialog.UpdateWaitDialogMessage(String.Format(CLocale.GetTextByName("INFO_IMPORTING_ITEM", "Importing Item {0}. Please wait..."), vmStockTransferItemImport.ItemName));

                    _Item = null;
                    // The code lookup uses the trimmed ItemCode field and the name lookup the
                    // trimmed ItemName field. A row with both blank is never matched and ends up
                    // in ItemsNotFound.
                    _LookupKeyItemCodeOrName = (vmStockTransferItemImport.ItemCode ?? String.Empty).Trim();
                    string _LookupKeyItemName = (vmStockTransferItemImport.ItemName ?? String.Empty).Trim();

                    if (!String.IsNullOrWhiteSpace(_LookupKeyItemCodeOrName) || !String.IsNullOrWhiteSpace(_LookupKeyItemName))
                    {
                      // The code lookup is tried first, and the name lookup only when code lookup
                      // is off or misses. For row "A1,Tea,5" with both flags on, a cached code
                      // "A1" wins even if "Tea" names another item.
                      if (FindItemByItemCode && CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(_LookupKeyItemCodeOrName))
                      {
                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[_LookupKeyItemCodeOrName];

                        CLoggingHelper.INSTANCE.Write("Found ItemId=" + _Item.ItemIdPK + ", ItemCode=" + _Item.ItemCode + ", ItemName=" + _Item.ItemName + " against ItemCode=" + _LookupKeyItemCodeOrName);
                      }
                      else if (FindItemByItemName && CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(_LookupKeyItemName))
                      {
                        _Item = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[_LookupKeyItemName];

                        CLoggingHelper.INSTANCE.Write("Found ItemId=" + _Item.ItemIdPK + ", ItemCode=" + _Item.ItemCode + ", ItemName=" + _Item.ItemName + " against ItemName=" + _LookupKeyItemName);
                      }
                    }

                    if (_Item != null)
                    {
                      // Quantity is set on a new VMItem filled from the cached item rather than on
                      // the cached instance itself.
                      _CopyOfItem = new VMItem().InjectFrom<VMItem>(_Item);
                      _CopyOfItem.Quantity = CTypeHelper.ToDecimal(vmStockTransferItemImport.Quantity, 0).Value;

                      // A quantity that fails to convert becomes 0 because 0 is the fallback
                      // passed in. Zero and negative quantities are kept only when
                      // IncludeItemsWithZeroQuantity is set; for example "-2" is dropped
                      // otherwise.
                      if ((_CopyOfItem.Quantity > 0) || (IncludeItemsWithZeroQuantity))
                      {
                        m_ItemsList.Add(_CopyOfItem);
                      }
                    }
                    else
                    {
                      // Both an unmatched lookup and a row with blank code and name end up here.
                      m_ItemsNotFound.Add(vmStockTransferItemImport);
                      CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, String.Format("Item not found : {0}", _Line));
                    }
                  }
                }
              }
              while (_Line != null);
            }
          }

          // Runs only after every line has been read, using the current language's two-letter
          // code.
          CAppCache.INSTANCE.RefreshItemsAndProductsCache(CClientContext.Current.LinkedPOS.CurrentLanguage.LanguageISO2);

          // The lambdas touch UI objects, so they go through InvokeUIMethod rather than being
          // called from the worker thread.
          this.FindForm().InvokeUIMethod(() =>
          {
            WaitDialog.HideWaitDialog();
          });
        }
        catch (Exception ex)
        {
          CLoggingHelper.INSTANCE.Write(ex);

          this.InvokeUIMethod(() =>
          {
            Msg.Err(CLocale.GetTextByName("ERR_IMPORTING_ITEM_LIST", "Error occurred during import of Items List."));
          });
        }
        finally
        {
          // The finally block hides the wait dialog on both the success path and the error path.
          this.FindForm().InvokeUIMethod(() =>
          {
            WaitDialog.HideWaitDialog();
          });
        }
      });

      // The dialog is shown on the UI thread after the worker task has been started.
      WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."), CLocale.GetTextByName("INFO_PLEASE_WAIT", "Please wait..."));

      // Lists each not-found row as "Item not found : code, name", one per line, with null fields
      // printed as empty text.
      if (m_ItemsNotFound.Count > 0)
      {
        StringBuilder itemsNotFoundSB = new StringBuilder();

        for (int i = 0; i < m_ItemsNotFound.Count; i++)
        {
          itemsNotFoundSB.AppendFormat("Item not found : {0}, {1}",
            m_ItemsNotFound[i].ItemCode ?? "", m_ItemsNotFound[i].ItemName ?? "");
          itemsNotFoundSB.AppendLine();
        }

        using (ViewLogDialog _ViewLogDialog = new ViewLogDialog() { LogText = itemsNotFoundSB.ToString() })
        {
          _ViewLogDialog.ShowDialog();
        }

        itemsNotFoundSB.Clear();
        itemsNotFoundSB.Length = 0;
        itemsNotFoundSB = null;
      }

      // Setting DialogResult closes the modal form; the caller then reads _ItemsList and
      // ItemsNotFound.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Cancel only sets the result; anything already added to the lists stays there.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Disposes the designer container, which owns the components created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// The main table has a 30-pixel heading, a mapping area that fills the rest and a 40-pixel
    /// button bar. Two fixed 125-pixel button columns between 50% spacers keep Import and Cancel
    /// centred. The mapping column is read-only, so values change only through the overlay
    /// drop-down.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportStockTransferFromCSVFileDialog));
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

      // tblMain
      tblMain.ColumnCount = 1;
      tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tblMain.Controls.Add(lblHeading, 0, 0);
      tblMain.Controls.Add(tableLayoutPanel1, 0, 2);
      tblMain.Controls.Add(pnlClientArea, 0, 1);
      tblMain.Dock = DockStyle.Fill;
      tblMain.Location = new Point(1, 24);
      tblMain.Name = "tblMain";
      tblMain.RowCount = 3;
      tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      tblMain.Size = new Size(548, 575);
      tblMain.TabIndex = 0;

      // lblHeading
      lblHeading._ThemeEnabled = true;
      lblHeading.BackColor = Color.FromArgb(113, 186, 240);
      lblHeading.Dock = DockStyle.Fill;
      lblHeading.Font = new Font("Microsoft Sans Serif", 16.5F);
      lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
      lblHeading.Location = new Point(0, 0);
      lblHeading.Margin = new Padding(0);
      lblHeading.Name = "lblHeading";
      lblHeading.Size = new Size(548, 30);
      lblHeading.TabIndex = 0;
      lblHeading.Text = "STOCK_TRANSFER";
      lblHeading.TextAlign = ContentAlignment.MiddleCenter;

      // tableLayoutPanel1
      tableLayoutPanel1.ColumnCount = 4;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanel1.Controls.Add(btnCancel, 2, 0);
      tableLayoutPanel1.Controls.Add(btnImport, 1, 0);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new Point(0, 535);
      tableLayoutPanel1.Margin = new Padding(0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 1;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.Size = new Size(548, 40);
      tableLayoutPanel1.TabIndex = 1;

      // btnCancel
      btnCancel.DisplayText = "";
      btnCancel.Dock = DockStyle.Fill;
      btnCancel.Font = new Font("Tahoma", 9.5F);
      btnCancel.Location = new Point(277, 3);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(119, 34);
      btnCancel.TabIndex = 0;
      btnCancel.Text = "CANCEL";
      btnCancel.UseVisualStyleBackColor = true;
      btnCancel.Click += new EventHandler(btnCancel_Click);

      // btnImport
      btnImport.DisplayText = "";
      btnImport.Dock = DockStyle.Fill;
      btnImport.Font = new Font("Tahoma", 9.5F);
      btnImport.Location = new Point(152, 3);
      btnImport.Name = "btnImport";
      btnImport.Size = new Size(119, 34);
      btnImport.TabIndex = 1;
      btnImport.Text = "IMPORT";
      btnImport.UseVisualStyleBackColor = true;
      btnImport.Click += new EventHandler(btnImport_Click);

      // pnlClientArea
      pnlClientArea.Controls.Add(pnlGridWrapper);
      pnlClientArea.Controls.Add(cbFirstRowContainsColumnHeaders);
      pnlClientArea.Dock = DockStyle.Fill;
      pnlClientArea.Location = new Point(5, 35);
      pnlClientArea.Margin = new Padding(5);
      pnlClientArea.Name = "pnlClientArea";
      pnlClientArea.Padding = new Padding(10);
      pnlClientArea.Size = new Size(538, 495);
      pnlClientArea.TabIndex = 2;

      // pnlGridWrapper
      pnlGridWrapper.Controls.Add(dgvColumnMapping);
      pnlGridWrapper.Dock = DockStyle.Fill;
      pnlGridWrapper.Location = new Point(15, 35);
      pnlGridWrapper.Name = "pnlGridWrapper";
      pnlGridWrapper.Size = new Size(508, 445);
      pnlGridWrapper.TabIndex = 1;

      // dgvColumnMapping
      dgvColumnMapping.AllowUserToAddRows = false;
      dgvColumnMapping.AllowUserToDeleteRows = false;
      dgvColumnMapping.AllowUserToResizeRows = false;
      dgvColumnMapping.BackgroundColor = Color.White;
      headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      headerCellStyle.BackColor = SystemColors.ControlDark;
      headerCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      headerCellStyle.ForeColor = SystemColors.ControlText;
      headerCellStyle.SelectionBackColor = SystemColors.Highlight;
      headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
      headerCellStyle.WrapMode = DataGridViewTriState.True;
      dgvColumnMapping.ColumnHeadersDefaultCellStyle = headerCellStyle;
      dgvColumnMapping.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvColumnMapping.Columns.AddRange(new DataGridViewColumn[] { ItemColumns, ExternlaColumns });
      dgvColumnMapping.Dock = DockStyle.Fill;
      dgvColumnMapping.Location = new Point(6, 6);
      dgvColumnMapping.Name = "dgvColumnMapping";
      dgvColumnMapping.RowHeadersVisible = false;
      dgvColumnMapping.ScrollBars = ScrollBars.None;
      dgvColumnMapping.Size = new Size(496, 433);
      dgvColumnMapping.TabIndex = 2;
      dgvColumnMapping.CellClick += new DataGridViewCellEventHandler(dgvColumnMapping_CellClick);

      // ItemColumns
      ItemColumns.Frozen = true;
      ItemColumns.HeaderText = "Item Columns";
      ItemColumns.Name = "ItemColumns";
      ItemColumns.ReadOnly = true;
      ItemColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
      ItemColumns.Width = 225;

      // ExternlaColumns
      ExternlaColumns.HeaderText = "ExternlaColumns";
      ExternlaColumns.Name = "ExternlaColumns";
      ExternlaColumns.ReadOnly = true;
      ExternlaColumns.Resizable = DataGridViewTriState.True;
      ExternlaColumns.SortMode = DataGridViewColumnSortMode.NotSortable;
      ExternlaColumns.Width = 267;

      // cbFirstRowContainsColumnHeaders
      cbFirstRowContainsColumnHeaders.AutoSize = true;
      cbFirstRowContainsColumnHeaders.Dock = DockStyle.Top;
      cbFirstRowContainsColumnHeaders.Location = new Point(15, 15);
      cbFirstRowContainsColumnHeaders.Name = "cbFirstRowContainsColumnHeaders";
      cbFirstRowContainsColumnHeaders.Size = new Size(508, 20);
      cbFirstRowContainsColumnHeaders.TabIndex = 0;
      cbFirstRowContainsColumnHeaders.Text = "FIRST_ROW_CONTAINS_COLUMN_HEADERS";
      cbFirstRowContainsColumnHeaders.UseVisualStyleBackColor = true;

      // ImportStockTransferFromCSVFileDialog
      AutoScaleDimensions = new SizeF(8F, 16F);
      AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      ClientSize = new Size(550, 600);
      Controls.Add(tblMain);
      this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Icon = ((Icon)(resources.GetObject("$this.Icon")));
      MaximizeBox = false;
      MinimizeBox = false;
      this.MinimumSize = new Size(400, 32);
      Name = "ImportStockTransferFromCSVFileDialog";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "STOCK_TRANSFER";
      this.Load += new EventHandler(ImportItemsFromCSVFileDialog_Load);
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

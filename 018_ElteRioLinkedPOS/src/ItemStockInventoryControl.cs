/*
 * Provides an inventory grid page that lists item stock for the current user's offices and adds
 * two toolbar buttons: one adds new stock and one adjusts lost inventory. The grid raises load,
 * filter, row, view, import and export events, and each is handled here. Row clicks store the
 * chosen item in m_SelectedItem, which both toolbar actions need before they open a dialog. The
 * last filter list is kept so that export fetches the same rows the grid shows. After a dialog
 * changes stock, RefreshListControl reloads the current grid page.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using DialogResult = System.Windows.Forms.DialogResult;

namespace ElteRio.LinkedPOS
{
  public partial class ItemStockInventoryControl : UserControl
  {
    /// <summary>
    /// Both toolbar buttons are created in code rather than by the designer, because they are
    /// inserted into the grid's existing toolbar.
    /// </summary>
    private ToolStripButton m_ButtonAddNewStockInventory;
    private ToolStripButton m_ButtonAdjustLostInventory;
    /// <summary>
    /// Set by a single or double row click and never cleared here, so it keeps the last clicked row
    /// until another row is clicked.
    /// </summary>
    private VMItem m_SelectedItem;
    /// <summary>
    /// Filters from the most recent filter event; null after a plain load, which passes no filters.
    /// </summary>
    private List<CFilter> m_FiltersList;
    /// <summary>
    /// Holds at most one batch dialog instance; a new request disposes the previous one before
    /// creating another.
    /// </summary>
    private ItemStockBatches mItemStockBatches;
    /// <summary>
    /// Holds at most one purchase dialog instance, replaced the same way as mItemStockBatches.
    /// </summary>
    private PurchaseOfflineQuickDialog mPurchaseOfflineQuickDialog;
   
    public ItemStockInventoryControl()
    {
      CLocale.SetLayout(this);
      InitializeComponent();

      m_ButtonAdjustLostInventory = new ToolStripButton();
      m_ButtonAdjustLostInventory.AutoSize = false;
      m_ButtonAdjustLostInventory.DisplayStyle = ToolStripItemDisplayStyle.Image;
      m_ButtonAdjustLostInventory.ImageScaling = ToolStripItemImageScaling.None;
      m_ButtonAdjustLostInventory.Image = Properties.Resources.remove_24x24; 
      m_ButtonAdjustLostInventory.ImageTransparentColor = Color.Magenta;
      m_ButtonAdjustLostInventory.Name = "btnAdjustLostInventory";
      m_ButtonAdjustLostInventory.Size = new System.Drawing.Size(36, 28);
      m_ButtonAdjustLostInventory.Text = CLocale.GetTextByName("ADJUST_LOST_INVENTORY", "Adjust Lost Inventory");
      // Both buttons are inserted at index 4. The second insert pushes this one to index 5, so Add
      // New comes before Adjust Lost on the toolbar.
      GridInventory.MainToolbar.Items.Insert(4, m_ButtonAdjustLostInventory);
      m_ButtonAdjustLostInventory.Click += this.GridInventory__OnButtonAdjustLostInventoryClicked;

      m_ButtonAddNewStockInventory = new ToolStripButton();
      m_ButtonAddNewStockInventory.AutoSize = false;
      m_ButtonAddNewStockInventory.DisplayStyle = ToolStripItemDisplayStyle.Image;
      m_ButtonAddNewStockInventory.ImageScaling = ToolStripItemImageScaling.None;
      m_ButtonAddNewStockInventory.Image = Properties.Resources.new_24x24; 
      m_ButtonAddNewStockInventory.ImageTransparentColor = Color.Magenta;
      m_ButtonAddNewStockInventory.Name = "btnAddNewStockInventory";
      m_ButtonAddNewStockInventory.Size = new System.Drawing.Size(36, 28);
      m_ButtonAddNewStockInventory.Text = CLocale.GetTextByName("ADD_NEW_STOCK_INVENTORY", "Add New Stock/Inventory");
      GridInventory.MainToolbar.Items.Insert(4, m_ButtonAddNewStockInventory);
      m_ButtonAddNewStockInventory.Click += this.GridInventory__OnButtonAddNewStockInventoryClicked;
    }

    private void ItemStockControl_Load(object sender, EventArgs e)
    {
      // Returns early in the designer, so runtime settings are not read while editing the form.
      if (this.IsDesignMode()) { return; }

      // Chooses which code columns stay visible. With the linked setting on, only ItemCode is
      // hidden; otherwise the three other code columns are hidden.
      if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
      {
        GridInventory.ShowColumn("ItemCode", false);
        return;
      }
      GridInventory.ShowColumn("SequenceNumber", false);
      GridInventory.ShowColumn("InternalItemCode", false);
      GridInventory.ShowColumn("InternationalItemCode", false);
    }

    #region GridInventory Event Handlers


    private void GridInventory__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
    {
      // A load is treated as a filter with no filters, so m_FiltersList becomes null and export
      // later fetches the unfiltered list.
      this.GridInventory__OnGridViewFilter(null, includeImages, ref dataSource);
    }


    private void GridInventory__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
    {
      // Stock quantities are updated first, so the list fetched below reflects them.
      CClientContext.Current.LinkedPOS.UpdateInStockQuantity();

      m_FiltersList = filtersList;
      // Stores the filters before the fetch, so the export path can repeat the same query later.
      CClientContext.Current.LinkedPOS.GetItemsStockList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList != null ? filtersList.Transform() : null, includeImages);
    }


    private void GridInventory__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
    {
      // A missing or invalid row opens nothing.
      if (_RowData is null || !_RowData.IsValid()) { return; }

      if (mItemStockBatches is not null)
      {
        mItemStockBatches.Dispose();
        mItemStockBatches = null;
      }

      VMItem _Item;

      _Item = new VMItem().InjectFrom<VMItem>(_RowData);
      mItemStockBatches = new ItemStockBatches { Item = _Item };

      // The grid is refreshed only when the batch dialog reports a stock change, which avoids
      // reloading after a plain view.
      mItemStockBatches.OnOKDialog += delegate ()
        {
          if (mItemStockBatches.IsStockChanged) { this.RefreshListControl(); }
        };

      // Shown modeless, owned by the containing form, so this method returns right away and the
      // refresh happens later in the OK callback.
      mItemStockBatches.Show(this.FindForm());
    }


    private void GridInventory__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
    {
      if (!_RowData.IsValid()) { return; }

      // Stores the double-clicked row as the selection, then reuses the Add New handler, so the
      // same permission and selection checks apply.
      m_SelectedItem = new VMItem().InjectFrom<VMItem>(_RowData);
      this.GridInventory__OnButtonAddNewStockInventoryClicked(this.GridInventory, new EventArgs());
    }


    #endregion



    private void GridInventory__OnButtonAddNewStockInventoryClicked(object sender, EventArgs e)
    {
      // The permission check runs before the selection check. Processing continues only when the
      // check over the listed codes returns SUCCESS.
      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 17, 22 }) != enReturnCode.SUCCESS)
      {
        // The message text is looked up by the return code's name, with the fallback taken from
        // the message map for the current language.
        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
        return;
      }
      if (m_SelectedItem == null)
      {
        Msg.Err(CLocale.GetTextByName("ERR_NO_ITEM_SELECTED", "No item selected. Minimum one item must be selected."));
        return;
      }

      if (mPurchaseOfflineQuickDialog is not null)
      {
        mPurchaseOfflineQuickDialog.Dispose();
        mPurchaseOfflineQuickDialog = null;
      }

      // The selected item is passed in when the dialog is created; later row clicks do not change
      // what this dialog shows.
      mPurchaseOfflineQuickDialog = new PurchaseOfflineQuickDialog { _Item = m_SelectedItem };

      mPurchaseOfflineQuickDialog.OnOKDialog += delegate ()
      {
        // On OK, the main window is brought to the front and the grid is reloaded to show the
        // added stock.
        CClientGlobal.MainWindowInstance.BringToFront();

        this.RefreshListControl();
        return;
      };

      mPurchaseOfflineQuickDialog.Show(this.FindForm());
    }


    private void GridInventory__OnRowClicked(int _RowIndex, DataRow _RowData)
    {
      if (!_RowData.IsValid()) { return; }

      m_SelectedItem = new VMItem().InjectFrom<VMItem>(_RowData);
    }


    private void GridInventory__OnButtonAdjustLostInventoryClicked(object sender, EventArgs e)
    {
      // Unlike Add New, this action checks the selection before permissions, and it also refuses
      // to run while an audit is pending.
      if (m_SelectedItem == null)
      {
        Msg.Err(CLocale.GetTextByName("ERR_NO_ITEM_SELECTED", "No item selected. Minimum one item must be selected."));
        return;
      }

      if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 22 }) != enReturnCode.SUCCESS)
      {
        Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
        return;
      }
      if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
      {
        Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."));
        return;
      }

      if (mItemStockBatches is not null)
      {
        mItemStockBatches.Dispose();
        mItemStockBatches = null;
      }

      // Copied into a local so the callback uses the item the dialog was opened for, even if the
      // user clicks another row meanwhile.
      VMItem _BatchItem = m_SelectedItem;
      // The OK button is turned on here, so the batch dialog can be used to pick a stock batch
      // instead of only viewing it.
      mItemStockBatches = new ItemStockBatches { _ShowOkButton = true, Item = _BatchItem };

      mItemStockBatches.OnOKDialog += delegate ()
      {
        // Continues only if a batch was picked. The loss is then recorded in a modal dialog, and
        // the grid refreshes only when that dialog returns OK.
        if ( mItemStockBatches.ItemStock is not null)
        {
          using (LostBrokenInventoryDialog _Dialog = new LostBrokenInventoryDialog()
          {
            _Item = _BatchItem,
            _ItemStock = mItemStockBatches.ItemStock
          })
          {
            if (_Dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
              this.RefreshListControl();
            }
          }
        }
      };

      mItemStockBatches.Show(this.FindForm());
    }

    private void GridInventory__OnImport(ref DataTable dataSource)
    {
      string _SelectedSourceType = "";
      string _SelectedFileName = "";

      using (ImportStockStep1Dialog _ImportStep1Dialog = new ImportStockStep1Dialog())
      {
        // Cancelling the first step ends the import without showing any further dialog.
        if (_ImportStep1Dialog.ShowDialog(this) != DialogResult.OK) { return; }

        _SelectedSourceType = _ImportStep1Dialog.SelectedSourceType;
        _SelectedFileName = _ImportStep1Dialog.SelectedFileName;
      }
      // A path that does not exist, or a source type other than the three below, ends the import
      // with nothing shown. The type names are compared case-insensitively.
      if (File.Exists(_SelectedFileName))
      {
        if (String.Compare(_SelectedSourceType, "CSV_FILE", true) == 0)
        {
          using (ImportStockFromCSVFileDialog _ImportStockFromCSVFileDialog = new ImportStockFromCSVFileDialog { SelectedSourceType = _SelectedSourceType, SelectedFileName = _SelectedFileName })
          {
            _ImportStockFromCSVFileDialog.ShowDialog(this);
          }
        }
        else if (String.Compare(_SelectedSourceType, "TEXT_FILE", true) == 0)
        {
          using (ImportStockFromTextFileDialog _ImportStockFromTextFileDialog = new ImportStockFromTextFileDialog { SelectedSourceType = _SelectedSourceType, SelectedFileName = _SelectedFileName })
          {
            _ImportStockFromTextFileDialog.ShowDialog(this);
          }
        }
        else if (String.Compare(_SelectedSourceType, "EXCEL_SHEET", true) == 0)
        {
          using (ImportStockFromExcelSheetDialog _ImportStockFromExcelSheetDialog = new ImportStockFromExcelSheetDialog { SelectedSourceType = _SelectedSourceType, SelectedFileName = _SelectedFileName })
          {
            _ImportStockFromExcelSheetDialog.ShowDialog(this);
          }
        }
      }
    }


    private void GridInventory__OnExport(DataTable dataSource)
    {
      string _SelectedDestinationType = "";
      string _SelectedFileName = "";
      string _FieldSeparator = "";

      using (ExportStockStep1Dialog _ExportStep1Dialog = new ExportStockStep1Dialog())
      {
        // Cancelling the first step ends the export before any file is written or opened.
        if (_ExportStep1Dialog.ShowDialog(this.FindForm()) != DialogResult.OK) { return; }

        _SelectedDestinationType = _ExportStep1Dialog.SelectedDestinationType;
        _SelectedFileName = _ExportStep1Dialog.SelectedFileName;
        _FieldSeparator = _ExportStep1Dialog.FieldSeparator;
      }

      // Each format queries the stock list again with m_FiltersList, rather than reading the
      // grid's DataTable, so the file holds every filtered item and not only the current page.
      if (String.Compare(_SelectedDestinationType, "CSV_FILE", true) == 0)
      {
        // WriteAllText creates or overwrites the file with the localized header row; each item
        // line is then appended.
        File.WriteAllText(_SelectedFileName, string.Format("{0},{1},{2}{3}",
                                                           CLocale.GetTextByName("COL_CODE", "Code"),
                                                           CLocale.GetTextByName("COL_NAME", "Name"),
                                                           CLocale.GetTextByName("COL_STOCK_AVAILABLE", "Stock Available"),
                                                           Environment.NewLine
                                                          )
                         );

        VMItem _Item = null;
        List<VMItem> _ItemList = new List<VMItem>();

        CClientContext.Current.LinkedPOS.GetItemsStockList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref _ItemList, m_FiltersList?.Transform());

        if (_ItemList?.Count > 0)
        {
          for (int _Index = 0, _Count = _ItemList.Count; _Index < _Count; _Index++)
          {
            _Item = _ItemList[_Index];
            // Every field goes through CsvField, so codes or names that contain commas or quotes
            // stay in one column.
            File.AppendAllText(_SelectedFileName, string.Format("{0},{1},{2}{3}", CsvField(_Item.ItemCode), CsvField(_Item.ItemName), CsvField(_Item.StockAvailable), Environment.NewLine));
          }
        }
      }
      else if (String.Compare(_SelectedDestinationType, "TEXT_FILE", true) == 0)
      {
        // An empty or blank separator falls back to the pipe character.
        if (String.IsNullOrWhiteSpace(_FieldSeparator)) { _FieldSeparator = "|"; }

        // Placeholder {4} is the separator. With "|", the header reads Code|Name|Stock Available
        // followed by a newline.
        File.WriteAllText(_SelectedFileName, string.Format("{0}{4}{1}{4}{2}{3}",
                                                           CLocale.GetTextByName("COL_CODE", "Code"),
                                                           CLocale.GetTextByName("COL_NAME", "Name"),
                                                           CLocale.GetTextByName("COL_STOCK_AVAILABLE", "Stock Available"),
                                                           Environment.NewLine,
                                                           _FieldSeparator)
                         );

        VMItem _Item = null;
        List<VMItem> _ItemList = new List<VMItem>();

        CClientContext.Current.LinkedPOS.GetItemsStockList( CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref _ItemList, m_FiltersList?.Transform() );

        if (_ItemList?.Count > 0)
        {
          for (int _Index = 0, _Count = _ItemList.Count; _Index < _Count; _Index++)
          {
            _Item = _ItemList[_Index];
            File.AppendAllText(_SelectedFileName, string.Format("{0}{4}{1}{4}{2}{3}", _Item.ItemCode, _Item.ItemName, _Item.StockAvailable, Environment.NewLine, _FieldSeparator));
          }
        }
      }
      else if (String.Compare(_SelectedDestinationType, "EXCEL_SHEET", true) == 0)
      {
        using (OfficeOpenXml.ExcelPackage _ExcelPackage = new OfficeOpenXml.ExcelPackage())
        {
          // The worksheet is named after the file name without its extension; for example,
          // stock.xlsx gives a sheet named stock.
          using (OfficeOpenXml.ExcelWorksheet _ExcelWorksheet = _ExcelPackage.Workbook.Worksheets.Add(Path.GetFileNameWithoutExtension(_SelectedFileName)))
          {

            // Row 1 holds the headers, and each item increments the row before writing, so three
            // items fill rows 2 to 4. The column index stays 1, so the fields go in columns 1 to
            // 3.
            int _RowIndex = 1;
            int _ColumnIndex = 1;

            _ExcelWorksheet.Cells[_RowIndex, 1].Value = CLocale.GetTextByName("COL_CODE", "Code");
            _ExcelWorksheet.Cells[_RowIndex, 2].Value = CLocale.GetTextByName("COL_NAME", "Name");
            _ExcelWorksheet.Cells[_RowIndex, 3].Value = CLocale.GetTextByName("COL_STOCK_AVAILABLE", "Stock Available");

            VMItem _Item = null;
            List<VMItem> _ItemList = new List<VMItem>();

            CClientContext.Current.LinkedPOS.GetItemsStockList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref _ItemList, m_FiltersList?.Transform());

            if (_ItemList?.Count > 0)
            {
              for (int _Index = 0, _Count = _ItemList.Count; _Index < _Count; _Index++)
              {
                _RowIndex++;

                _Item = _ItemList[_Index];
                _ExcelWorksheet.Cells[_RowIndex, _ColumnIndex].Value = _Item.ItemCode;
                _ExcelWorksheet.Cells[_RowIndex, _ColumnIndex + 1].Value = _Item.ItemName;
                _ExcelWorksheet.Cells[_RowIndex, _ColumnIndex + 2].Value = _Item.StockAvailable;
              }
            }
            // The package is saved only after all rows are written, so no file exists at the path
            // until this point.
            _ExcelPackage.SaveAs(new FileInfo(_SelectedFileName));
          }
        }
      }
      // If a file was written, Explorer opens on its folder with the file selected. A failure here
      // is only logged, and the export still counts as done.
      if (File.Exists(_SelectedFileName))
      {
        try
        {
          System.Diagnostics.Process _Process = new System.Diagnostics.Process();
          _Process.StartInfo.WorkingDirectory = Path.GetDirectoryName(_SelectedFileName);
          _Process.StartInfo.FileName = "explorer.exe";
          _Process.StartInfo.Arguments = string.Format("{0}\"{1}\"", "/select,", _SelectedFileName);
          _Process.Start();
        }
        catch (Exception _Exception)
        {
          CLoggingHelper.INSTANCE.Write(_Exception);
        }
      }
    }


    /// <summary>
    /// Quotes a value only when it contains a comma, quote or line break, and doubles any inner
    /// quotes. For example, Bolt, 6mm becomes "Bolt, 6mm", and 12" pipe becomes "12"" pipe". A null
    /// value gives an empty field.
    /// </summary>
    private static string CsvField(object value)
    {
      string _Text = Convert.ToString(value) ?? "";
      if (_Text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0) { return _Text; }
      return "\"" + _Text.Replace("\"", "\"\"") + "\"";
    }


    public void RefreshListControl()
    {
      // The refresh runs through the owning form's UI invoke helper, so dialog callbacks can call
      // it. Any exception from the grid refresh is caught and ignored.
      CUtility.InvokeUIMethod(this.FindForm(), () =>
      {
        try
        {
          if (GridInventory is not null) { GridInventory.RefreshCurrentPage(false); }
        }
        catch { }
      });
    }
  }
}

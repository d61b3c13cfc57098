/*
 * A user control that lists deposit items in a grid and responds to the grid's events. It handles
 * loading and filtering rows, saving a cell after inline editing, and opening an editor to add,
 * edit or copy an item. It also handles an online items dialog, importing from a chosen file and
 * exporting to an Excel workbook. Load, filter, online, new, edit, copy and import first ask
 * CClientContext.Current.LinkedPOS for a permission code and show a localized abort message when
 * refused. The field mItemEditor holds at most one open editor. Editors, import dialogs and failed
 * saves reload the grid through RefreshListControl, and export builds its workbook on a worker
 * task in one of two layouts chosen by CRuntimeSettings.LinkedItemDeptSecCatSubCat.
 */
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class DepositItemsListControl : UserControl
    {
        /// <summary>
        /// The one editor window this control keeps for add, edit and copy. Each of those handlers
        /// disposes any earlier instance and sets the field to null before creating the next, so a
        /// second click replaces the editor rather than stacking another. The field stays set after
        /// the editor closes, until the next add, edit or copy disposes it.
        /// </summary>
        private DepositItemEditor mItemEditor;

        public DepositItemsListControl()
        {
            // Builds GridItems with its forty columns and wires the grid's events to the handlers
            // below. No data is fetched here; rows arrive through GridItems__OnGridViewLoad and
            // GridItems__OnGridViewFilter when the grid raises those events.
            InitializeComponent();
        }

        /// <summary>
        /// Handler for the control's own Load event, wired in InitializeComponent.
        /// </summary>
        private void ItemsListControl_Load(object sender, EventArgs e)
        {
            // Returns at once when the control is hosted in the Visual Studio designer. No
            // statement follows the guard, so at run time the handler does nothing either. Any
            // start-up work added here belongs after the guard, so the designer never reaches
            // CClientContext.Current.
            if (this.IsDesignMode()) { return; }
        }

        /// <summary>
        /// Raised by the grid for a plain load with no filters. It delegates to the filter handler,
        /// so a first load and a filtered load share one permission check and one fetch path.
        /// dataSource is filled by reference just as a filtered load would fill it.
        /// </summary>
        private void GridItems__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing null rather than an empty list makes the filter handler skip Transform and
            // pass null on to GetDepositItemsList.
            GridItems__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Fills the grid's table from GetDepositItemsList, scoped to the offices of the current
        /// LinkedPOS user. filtersList comes from the grid's filter UI, or is null when called from
        /// the load handler. includeImages is passed straight through.
        /// </summary>
        private void GridItems__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Permission code 19 guards listing. Any result other than SUCCESS shows the abort
            // message and returns without touching dataSource, so the grid keeps whatever table
            // reference it passed in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 19) != enReturnCode.SUCCESS)
            {
                // The text is looked up by the return code's enum name through
                // CLocale.GetTextByName. The fallback text is MsgMap's entry for the current
                // language's two-letter ISO code and the same code. Every refusal and failure
                // message in this control follows this pattern.
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ABORTED.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ABORTED]
                    )
                );
                // Returning here means no query is sent for a user without code 19.
                return;
            }
            // Filters are converted with Transform only when a list is present; null stays null.
            // dataSource is passed by ref, so the call fills or replaces the table the grid will
            // bind.
            CClientContext.Current.LinkedPOS.GetDepositItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, (filtersList == null ? null : filtersList.Transform()), includeImages);
        }

        /// <summary>
        /// Runs after the user finishes editing a cell in one of the columns the designer leaves
        /// writable, such as ExternalItemCode, Rack or SearchTags. The whole row is mapped into a
        /// VMItem and saved, not just the changed cell.
        /// </summary>
        private void GridItems__OnCellValueChangeCompleted(TenTec.Windows.iGridLib.iGrid _Grid, iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, System.Data.DataRow _RowData)
        {
            // A row that fails the IsValid extension check ends the handler with no save and no
            // message.
            if (_RowData.IsValid() == false) { return; }
            // CValueIjector copies the DataRow's column values into a fresh VMItem by matching
            // names. The saved item therefore carries whatever the row holds when this event
            // fires.
            var _item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
            // UPDATE is set before the save. The copy handler uses NONE for its new item, so the
            // action set here is what tells the two cases apart.
            _item.Action = enAction.UPDATE;
            // When the save is not a success the error is shown and the page reloads, so the grid
            // drops the typed value and shows what is stored.
            var _ReturnCode = CClientContext.Current.LinkedPOS.SaveUpdateItem(_item);
            // Only a non-SUCCESS code has a visible effect. On success the grid keeps the typed
            // value and no reload happens.
            if (_ReturnCode != enReturnCode.SUCCESS)
            {
                Msg.Err(
                    CLocale.GetTextByName(
                        _ReturnCode.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]
                    )
                );
                // RefreshListControl marshals the reload onto the form's thread and discards any
                // exception it raises.
                RefreshListControl();
            }
        }

        /// <summary>
        /// Opens the modal online items dialog and reloads the current page when it closes with OK.
        /// </summary>
        private void GridItems__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            // Code 20 is the same permission that new, copy and import check, so one grant covers
            // all four actions.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.SUCCESS)
            {
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ABORTED.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ABORTED]
                    )
                );
                // A refused user never sees the dialog.
                return;
            }
            // The using block disposes the dialog after ShowDialog returns, whatever the result.
            using (var _dlg = new OnlineItemsDialog() { })
            {
                // The containing form owns the modal dialog, and only an OK result leads to a
                // reload.
                if (_dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // Calls RefreshCurrentPage with false directly on the UI thread. This does not
                    // go through the exception guard that RefreshListControl adds.
                    GridItems.RefreshCurrentPage(false);
                }
            }
        }

        /// <summary>
        /// Opens the editor in ADD mode with no item assigned, for entering a new deposit item.
        /// </summary>
        private void GridItems__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Adding needs permission code 20.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.SUCCESS)
            {
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ABORTED.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ABORTED]
                    )
                );
                return;
            }
            // Disposes any editor left from an earlier add, edit or copy. Only one editor is
            // referenced at a time, and an old one left open is closed by the new click.
            if (mItemEditor != null)
            {
                mItemEditor.Dispose();
                mItemEditor = null;
            }
            // Unlike the edit and copy paths, no _Item is assigned, so the editor starts from
            // whatever its own construction provides.
            mItemEditor = new DepositItemEditor()
            {
                ObjectMode = enObjectMode.ADD
            };
            // A new lambda is attached to each new editor. When that editor reports OK, the list
            // reloads through RefreshListControl, which is safe to call from any thread.
            mItemEditor.OnOKDialog += () => { RefreshListControl(); };
            // Show, unlike the ShowDialog calls elsewhere in this control, does not wait for the
            // editor to close. The handler returns at once, which is why the reload is tied to
            // OnOKDialog and not to a result.
            mItemEditor.Show(this.FindForm());
        }

        /// <summary>
        /// Opens the editor in EDIT mode on a VMItem copied from the selected row.
        /// _ShouldRefreshGrid is passed back to the grid by reference.
        /// </summary>
        private void GridItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Cleared first, so every early return below also tells the grid not to refresh
            // itself. The reload instead comes from the editor's OnOKDialog callback.
            _ShouldRefreshGrid = false;
            // Editing is guarded by its own code, 21, separate from the code 20 used for adding
            // and copying.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 21) != enReturnCode.SUCCESS)
            {
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ABORTED.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ABORTED]
                    )
                );
                return;
            }
            // Because the permission check comes first, a refused user sees the abort message even
            // when no valid row is selected.
            if (_RowData.IsValid() == false) { return; }

            // Same single-editor rule as in the new handler: the previous editor is disposed
            // before a new one is built.
            if (mItemEditor != null)
            {
                mItemEditor.Dispose();
                mItemEditor = null;
            }
            // The row's values are copied into a separate VMItem before the editor opens. The
            // editor works on that object, and the grid shows saved changes only after the reload.
            var _Item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
            mItemEditor = new DepositItemEditor()
            {
                ObjectMode = enObjectMode.EDIT,
                _Item = _Item
            };
            // Reload after OK goes through RefreshListControl, as in the add path.
            mItemEditor.OnOKDialog += () => { RefreshListControl(); };
            // Shown modeless and owned by the containing form.
            mItemEditor.Show(this.FindForm());
        }

        /// <summary>
        /// A double-click asks the grid to perform its edit-button click instead of opening an
        /// editor here. The double-click then follows the same route as the edit button, including
        /// its permission check.
        /// </summary>
        private void GridItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            GridItems.PerformEditButtonClick();
        }

        /// <summary>
        /// Starts a new item prefilled from the selected row. The editor opens in ADD mode with the
        /// row's values and a freshly generated key.
        /// </summary>
        void GridItems__OnCopyButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Copying counts as adding, so it checks code 20 rather than the edit code 21.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.SUCCESS)
            {
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ABORTED.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ABORTED]
                    )
                );
                return;
            }
            // Disposes any previous editor so that only one is kept in mItemEditor.
            if (mItemEditor != null)
            {
                mItemEditor.Dispose();
                mItemEditor = null;
            }
            // Copies every matching column of the selected row into a new VMItem, including codes,
            // names and prices.
            var _Item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
            // The copy is marked NONE rather than UPDATE, so it is not flagged as an update of the
            // source row.
            _Item.Action = enAction.NONE;
            // A new GUID string replaces the primary key, so the copy does not carry the source
            // item's key. For example, a row with key K yields an item whose ItemIdPK is a new
            // GUID, while its item code and name stay the same as in K.
            _Item.ItemIdPK = Guid.NewGuid().ToString();
            // ADD mode plus a prefilled _Item is what distinguishes copy from both new (no item)
            // and edit (EDIT mode).
            mItemEditor = new DepositItemEditor()
            {
                ObjectMode = enObjectMode.ADD,
                _Item = _Item
            };
            // This callback calls RefreshCurrentPage directly instead of RefreshListControl. It
            // runs on whichever thread raises OnOKDialog and has no exception guard.
            mItemEditor.OnOKDialog += () => { GridItems.RefreshCurrentPage(false); };
            mItemEditor.Show(this.FindForm());
        }

        /// <summary>
        /// Import runs as two dialogs. The first step picks the source type, file and items type; a
        /// source-specific dialog then performs the import. The grid reloads only when that second
        /// dialog returns OK. The ref dataSource supplied by the grid is left as it is.
        /// </summary>
        void GridItems__OnImport(ref DataTable dataSource)
        {
            // Importing needs code 20, the same permission as adding.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.SUCCESS)
            {
                Msg.Err(
                    CLocale.GetTextByName(
                        enReturnCode.ERR_ABORTED.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_ABORTED]
                    )
                );
                return;
            }
            // These locals keep their defaults only until the first dialog returns OK. A cancel
            // returns before they are read.
            string _SelectedSourceType = "";
            string _SelectedFileName = "";
            // Starts at 3, the same value preset on the first dialog, and is replaced by the
            // dialog's choice.
            int _SelectedItemsType = 3;
            // SelectedItemsType is preset to 3 before the dialog opens, so the first step starts
            // from that choice.
            using (var _dlg = new ImportItemsStep1Dialog() { SelectedItemsType = 3 })
            {
                // Any result other than OK ends the import with nothing changed.
                if (_dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The selections are read back inside the using block, before the dialog is
                // disposed.
                _SelectedSourceType = _dlg.SelectedSourceType;
                _SelectedFileName = _dlg.SelectedFileName;
                _SelectedItemsType = _dlg.SelectedItemsType;
            }
            // A file that does not exist ends the import silently, with no message and no reload.
            if (System.IO.File.Exists(_SelectedFileName) == true)
            {
                // Source types are compared ignoring case, so "csv_file" matches "CSV_FILE". A
                // type that matches none of the three names does nothing.
                if (string.Compare(_SelectedSourceType, "CSV_FILE", true) == 0)
                {
                    // Each source-specific dialog receives the same three values chosen in step
                    // one.
                    using (var _dlg = new ImportItemsFromCSVFileDialog()
                    {
                        SelectedSourceType = _SelectedSourceType,
                        SelectedFileName = _SelectedFileName,
                        SelectedItemsType = _SelectedItemsType
                    })
                    {
                        if (_dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // The reload happens only when the import dialog returns OK.
                            this.RefreshListControl();
                        }
                    }
                }
                else if (string.Compare(_SelectedSourceType, "TEXT_FILE", true) == 0)
                {
                    // Text files follow the same pattern as CSV: one modal dialog, then a reload
                    // on OK.
                    using (var _dlg = new ImportItemsFromTextFileDialog()
                    {
                        SelectedSourceType = _SelectedSourceType,
                        SelectedFileName = _SelectedFileName,
                        SelectedItemsType = _SelectedItemsType
                    })
                    {
                        if (_dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            this.RefreshListControl();
                        }
                    }
                }
                else if (string.Compare(_SelectedSourceType, "EXCEL_SHEET", true) == 0)
                {
                    // The Excel path chooses between two dialogs on
                    // CRuntimeSettings.LinkedItemDeptSecCatSubCat. The same setting chooses the
                    // export layout in GridItems__OnExport.
                    if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
                    {
                        // The extended Excel dialog is used when the setting is true.
                        using (var _dlg = new ImportItemsFromExcelSheetDialogEx()
                        {
                            SelectedSourceType = _SelectedSourceType,
                            SelectedFileName = _SelectedFileName,
                            SelectedItemsType = _SelectedItemsType
                        })
                        {
                            if (_dlg.ShowDialog(this) == DialogResult.OK)
                            {
                                this.RefreshListControl();
                            }
                        }
                    }
                    else
                    {
                        // The standard Excel dialog is used when the setting is false.
                        using (var _dlg = new ImportItemsFromExcelSheetDialog()
                        {
                            SelectedSourceType = _SelectedSourceType,
                            SelectedFileName = _SelectedFileName,
                            SelectedItemsType = _SelectedItemsType
                        })
                        {
                            if (_dlg.ShowDialog(this) == DialogResult.OK)
                            {
                                this.RefreshListControl();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports items to an .xlsx file the user picks. After the save dialog, one of two worker
        /// tasks writes the workbook. When CRuntimeSettings.LinkedItemDeptSecCatSubCat is true, it
        /// writes one sheet of the grid's visible rows with computed purchase, discount, tax and
        /// margin columns. Otherwise it writes three sheets split by item type from
        /// GetItemsListForExport. Errors are logged and shown through the form's UI thread.
        /// </summary>
        void GridItems__OnExport(DataTable dataSource)
        {
            // Filled from the save dialog; both worker lambdas capture it.
            string filePath = "";
            // Set to true only at the end of a worker's successful path, just before it returns.
            bool importExportCompletedSunccessfully = false;
            using (SaveFileDialog _dlg = new SaveFileDialog())
            {
                // With RestoreDirectory false, the process's current directory stays wherever the
                // user navigated in the dialog.
                _dlg.RestoreDirectory = false;
                // Only .xlsx files are offered.
                _dlg.Filter = "Excel files (*.xlsx)|*.xlsx";
                // Cancelling ends the export before any file is created or any task is started.
                if (_dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The chosen path is copied out before the dialog is disposed.
                filePath = _dlg.FileName;
            }
            // Chooses the layout. True exports what the grid currently shows; false fetches a
            // separate export list.
            if (CRuntimeSettings.LinkedItemDeptSecCatSubCat == true)
            { 
                // The workbook is built off the UI thread. Message boxes and hiding the wait
                // dialog are sent to the containing form through CUtility.InvokeUIMethod.
                Task.Run(() =>
                {
                    // Declared outside both try blocks so the finally block below can dispose it.
                    FileStream _FileStream = null;
                    try
                    {
                        // File.Create creates the file or truncates an existing one before any
                        // data is gathered. From here on the target exists on disk, even if a
                        // later step fails.
                        _FileStream = System.IO.File.Create(filePath);
                    }
                    catch (Exception ex)
                    {
                        // An unwritable or locked path lands here. The error is logged, then the
                        // message and the wait-dialog hide run on the UI thread.
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, "Failed to export items.");
                        CLoggingHelper.INSTANCE.Write(ex);
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting items."));
                            // Hidden here directly because this path returns before the main try,
                            // so its finally block never runs.
                            WaitDialog.HideWaitDialog();
                        });
                        // Ends the task; the success flag stays false.
                        return;
                    }
                    try
                    {
                        // Replaces the wait dialog's text with the localized exporting message,
                        // with the English text as fallback.
                        WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting items. Please wait..."));
                        DataRow _Row = null;
                        // Rows are read from the underlying iGrid rather than from the dataSource
                        // parameter. The file follows the grid's current row order and visibility.
                        iGRowCollection _Rows = GridItems._Grid.Rows;
                        // The count is taken once, so rows added to the grid during the loop are
                        // not read.
                        int _RowCount = GridItems._Grid.Rows.Count;
                        VMItem _Item = null;
                        var _ListOfItems = new List<VMItem>();
                        for (int _RowIndex = 0; _RowIndex < _RowCount; _RowIndex++)
                        {
                            // Only visible rows are exported; rows the grid hides, for example by
                            // filtering, are skipped.
                            if (_Rows[_RowIndex].Visible)
                            {
                                // Each grid row is expected to carry its DataRow in Tag. A row
                                // whose Tag is missing or of another type is skipped.
                                _Row = _Rows[_RowIndex].Tag as DataRow;
                                if (_Row != null)
                                {
                                    // Each row becomes a VMItem, so the purchase, discount, tax
                                    // and margin fields can be computed per item below.
                                    _ListOfItems.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), _Row));
                                }
                            }
                        }
                        // The list was created just above, so this is the number of visible rows
                        // that had a DataRow tag.
                        int _ItemCount = (_ListOfItems == null ? 0 : _ListOfItems.Count);
                        
                        // The package lives only inside this using block and is saved into the
                        // stream opened earlier.
                        using (ExcelPackage _ExcelPackage = new ExcelPackage())
                        {
                            // One sheet named Items. Row 1 holds 31 headers and each item fills
                            // one row from row 2 onward.
                            ExcelWorksheet _ExcelWorksheet = _ExcelPackage.Workbook.Worksheets.Add("Items");
                            // Row 1 is the header row; the item loop increments this before each
                            // write.
                            int _ExcelRowIndex = 1;
                            // Gives every column on the sheet the same default width of 25.
                            _ExcelWorksheet.DefaultColWidth = 25;
                            // Each header cell gets the same solid fill from the hex colour, bold
                            // white text and a thin white border. The header at column n must
                            // match the value written at column n in the item loop, because both
                            // sides use literal indices.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Value = "Item Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 2 is the international code and column 3 the internal code.
                            // This is the reverse of the grid, which shows the internal code
                            // first.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Value = "Item International Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Filled from InternalItemCode in the item loop.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Value = "Item Internal Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // "Item Full Name" takes ItemName, and column 5, "Item Short Name",
                            // takes ItemShortName, a field the grid has no column for.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Value = "Item Full Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Value = "Item Short Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 6 takes UnitOfMeasureName, which the grid keeps hidden by
                            // default but still exports here.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Value = "Unit of Measure";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // "Purchase Quantity Size" holds DefaultPurchaseQuantity, formatted
                            // with the quantity digit count rather than the amount digit count.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Value = "Purchase Quantity Size";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Columns 8 to 15 hold a code and a name for department, section,
                            // category and sub category, in that order. The grid shows only the
                            // names.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Value = "Department Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Value = "Department Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 10 takes SectionCode and column 11 SectionName.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Value = "Section Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Value = "Section Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 12 takes CategoryCode and column 13 CategoryName.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Value = "Category Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Value = "Category Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 14 takes SubCategoryCode and column 15 SubCategoryName.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Value = "Sub Category Code";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Value = "Sub Category Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 16 takes BrandName.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Value = "Brand Name";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 17 takes ManufacturerName.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Value = "Manufacturer";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Columns 18 to 24 hold the purchase chain computed in the item loop:
                            // price, discount percent, discount amount, price after discount, tax
                            // percent, tax amount and price after tax.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Value = "Purchase Price";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Written as the percent stored on the item, formatted with the amount
                            // digit count.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Value = "Discount %";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 20 is computed from the percent in column 19 whenever that
                            // percent is zero or positive.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Value = "Discount Amount";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Value = "Purchase Pirce After Discount";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Tax is applied to the discounted price, not to the list price in
                            // column 18.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Value = "Tax %";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Value = "Tax Amount";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 24 is the cost that the margin in column 26 is measured
                            // against.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Value = "Purchase Price After Tax";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 25 takes SellingPricePerUnit formatted with the amount digit
                            // count.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Value = "Selling Price";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 26 holds the computed Margin. It is a percent when the
                            // selling price is positive and a negated amount otherwise; see the
                            // loop.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Value = "Margin";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // "Selling Price Tax Inclusive" is filled with the
                            // IsPriceInclusiveSaleTaxes value as it stands, without formatting.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Value = "Selling Price Tax Inclusive";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Columns 28 and 29 use the quantity digit count, like column 7.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Value = "Minimum Selling Quantity";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Value = "Maximum Selling Quantity";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 30 takes ItemRack.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Value = "Rack";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Column 31 is the last column. The supplier name the grid shows is
                            // not exported in this layout, only the account number.
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Value = "Supplier Account Number";
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Style.Font.Bold = true;
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Style.Font.Color.SetColor(Color.White);
                            _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                            // Writes one row per collected item, in the grid's visible order.
                            for (int _ItemIndex = 0; _ItemIndex < _ItemCount; _ItemIndex++)
                            {
                                // Items are modified in place; the computed fields are set on the
                                // VMItem copies and do not touch the grid's DataRows.
                                _Item = _ListOfItems[_ItemIndex];
                                // For discount, a zero percent sets the amount to 0 and the
                                // after-discount price equal to the price. A positive percent
                                // computes the amount. A negative percent matches neither branch,
                                // so both fields keep the values injected from the row.
                                if (_Item.PurchasePriceDiscountPercent == 0)
                                {
                                    _Item.PurchasePriceDiscountAmount = 0;
                                    _Item.PurchasePricePerUnitAfterDiscount = _Item.PurchasePricePerUnit;
                                }
                                else if (_Item.PurchasePriceDiscountPercent > 0)
                                {
                                    // The amount is price / 100 × percent, rounded to
                                    // CLocale.DigitsAfterDecimalInAmount using Math.Round's
                                    // default to-even rule at midpoints. For example, price 200,
                                    // 10 percent and 2 digits gives 2 × 10 = 20.00, so the price
                                    // after discount is 180.
                                    _Item.PurchasePriceDiscountAmount = Math.Round((_Item.PurchasePricePerUnit / 100) * _Item.PurchasePriceDiscountPercent, CLocale.DigitsAfterDecimalInAmount);
                                    _Item.PurchasePricePerUnitAfterDiscount = _Item.PurchasePricePerUnit - _Item.PurchasePriceDiscountAmount;
                                }
                                // Tax follows the same three-way split, applied to the
                                // after-discount price. A negative tax percent leaves both tax
                                // fields as injected.
                                if (_Item.PurchasePriceTaxPercent == 0)
                                {
                                    _Item.PurchasePriceTaxAmount = 0;
                                    _Item.PurchasePriceAfterTax = _Item.PurchasePricePerUnitAfterDiscount;
                                }
                                else if (_Item.PurchasePriceTaxPercent > 0)
                                {
                                    // Continuing the example, 180 at 5 percent gives 1.8 × 5 =
                                    // 9.00, so PurchasePriceAfterTax becomes 189.
                                    _Item.PurchasePriceTaxAmount = Math.Round((_Item.PurchasePricePerUnitAfterDiscount / 100) * _Item.PurchasePriceTaxPercent, CLocale.DigitsAfterDecimalInAmount);
                                    _Item.PurchasePriceAfterTax = _Item.PurchasePricePerUnitAfterDiscount + _Item.PurchasePriceTaxAmount;
                                }
                                // A zero or negative selling price would divide by zero below, so
                                // the margin is instead the negated cost. With cost 189 and
                                // selling price 0, Margin is -189, an amount rather than a
                                // percent.
                                if (_Item.SellingPricePerUnit <= 0)
                                {
                                    _Item.Margin = -1 * _Item.PurchasePriceAfterTax;
                                }
                                else
                                {
                                    // Otherwise the margin is the percent of the selling price
                                    // left after cost, not rounded here. For example, selling
                                    // price 250 and cost 189 give (250 − 189) / 250 × 100 = 24.4.
                                    // The value is only formatted to the amount digit count when
                                    // written.
                                    _Item.Margin = ((_Item.SellingPricePerUnit - _Item.PurchasePriceAfterTax) / _Item.SellingPricePerUnit) * 100;
                                }

                                // Advanced before writing, so the first item lands on row 2
                                // beneath the headers.
                                _ExcelRowIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Value = _Item.ItemCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Value = _Item.InternationalItemCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Value = _Item.InternalItemCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Value = _Item.ItemName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Value = _Item.ItemShortName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Value = _Item.UnitOfMeasureName;
                                // Quantities and amounts go through CFormatHelper.FormatNumber.
                                // Quantities use the quantity digit count; prices, percents and
                                // margin use the amount digit count.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Value = CFormatHelper.FormatNumber(_Item.DefaultPurchaseQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Value = _Item.DepartmentCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Value = _Item.DepartmentName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Value = _Item.SectionCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Value = _Item.SectionName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Value = _Item.CategoryCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Value = _Item.CategoryName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Value = _Item.SubCategoryCode;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Value = _Item.SubCategoryName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Value = _Item.BrandName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Value = _Item.ManufacturerName;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Value = CFormatHelper.FormatNumber(_Item.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Value = CFormatHelper.FormatNumber(_Item.PurchasePriceDiscountPercent, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Value = CFormatHelper.FormatNumber(_Item.PurchasePriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Value = CFormatHelper.FormatNumber(_Item.PurchasePricePerUnitAfterDiscount, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Value = CFormatHelper.FormatNumber(_Item.PurchasePriceTaxPercent, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Value = CFormatHelper.FormatNumber(_Item.PurchasePriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Value = CFormatHelper.FormatNumber(_Item.PurchasePriceAfterTax, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Value = CFormatHelper.FormatNumber(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Value = CFormatHelper.FormatNumber(_Item.Margin, CLocale.DigitsAfterDecimalInAmount);
                                // The only non-text field written without any formatting in this
                                // layout.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Value = _Item.IsPriceInclusiveSaleTaxes;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Value = CFormatHelper.FormatNumber(_Item.MinimumSellingQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Value = CFormatHelper.FormatNumber(_Item.MaximumSellingQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Value = _Item.ItemRack;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Value = _Item.DefaultSupplierAccountNumber;
                            }
                            // The save is wrapped in its own try so a write failure logs its own
                            // message and returns before the folder is opened. The outer finally
                            // still disposes the stream and hides the wait dialog.
                            try
                            {
                                // Writes the whole package into the stream created at the start of
                                // the task.
                                _ExcelPackage.SaveAs(_FileStream);
                            }
                            catch (Exception ex)
                            {
                                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, "Error occurred while exporting Items.");
                                CLoggingHelper.INSTANCE.Write(ex);
                                CUtility.InvokeUIMethod(this.FindForm(), () =>
                                {
                                    Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                                });
                                return;
                            }
                            // Reached only after SaveAs succeeds. It passes the file's directory
                            // to Process.Start with a /select argument that wraps the full path in
                            // quotes, so a path with spaces stays one argument.
                            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(filePath), @"/select, " + "\"" + filePath + "\"");
                        }
                        // Reached only when the using block completes without returning early. The
                        // flag is set here, before the finally block runs.
                        importExportCompletedSunccessfully = true;
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception, such as one from reading grid rows, injecting
                        // values or building cells, is logged and reported on the UI thread.
                        // Unlike the save failure, no separate error line is logged before the
                        // exception.
                        CLoggingHelper.INSTANCE.Write(ex);
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                        });
                        return;
                    }
                    finally
                    {
                        // Runs after every path that entered the main try, including its returns.
                        // The stream is disposed and the wait dialog hidden whether the export
                        // succeeded or failed.
                        if (_FileStream != null) { _FileStream.DisposeSafely(); }
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            WaitDialog.HideWaitDialog();
                        });
                    }
                });
            }
            else
            {
                // Same structure as the branch above, but items come from GetItemsListForExport
                // called with a null filter argument, not from the grid's rows. Grid paging and
                // filters have no effect on this file.
                Task.Run(() =>
                {
                    // Declared outside the try blocks so the finally block can dispose it.
                    FileStream _FileStream = null;
                    try
                    {
                        // Creates or truncates the target before the item list is fetched.
                        _FileStream = System.IO.File.Create(filePath);
                    }
                    catch (Exception ex)
                    {
                        // Same early-failure handling as the other branch: log, message and hide
                        // on the UI thread, then return before the main try.
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, "Failed to export Items.");
                        CLoggingHelper.INSTANCE.Write(ex);
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                            // Hidden here because the finally below is not reached on this path.
                            WaitDialog.HideWaitDialog();
                        });
                        return;
                    }
                    try
                    {
                        // Updates the wait dialog's message while the list is fetched and the
                        // sheets are built.
                        WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));
                        VMItem _Item = null;
                        var _ListOfItems = new List<VMItem>();
                        // A non-SUCCESS result returns with no message. The flag stays false, and
                        // the finally block disposes the already created, still empty file stream
                        // and hides the wait dialog.
                        if (CClientContext.Current.LinkedPOS.GetItemsListForExport(ref _ListOfItems, null) != enReturnCode.SUCCESS) { return; };
                        // Counts the fetched list; the null check gives 0 if the call left the
                        // list null.
                        int _ItemCount = (_ListOfItems == null ? 0 : _ListOfItems.Count);
                        using (ExcelPackage _ExcelPackage = new ExcelPackage())
                        {
                            ExcelWorksheet _ExcelWorksheet = null;
                            // Builds three sheets in a fixed order, and the loop index is also the
                            // item type written to each sheet. Index 0 goes to ITEMS, 1 to
                            // PRODUCTS and 2 to NON STOCK ITEMS.
                            for (int _RowIndex = 0; _RowIndex < 3; _RowIndex++)
                            {
                                if (_RowIndex == 0)
                                {
                                    // Worksheet names must be unique within a package, so each
                                    // pass adds a sheet with a different name.
                                    _ExcelWorksheet = _ExcelPackage.Workbook.Worksheets.Add("ITEMS");
                                }
                                else if (_RowIndex == 1)
                                {
                                    _ExcelWorksheet = _ExcelPackage.Workbook.Worksheets.Add("PRODUCTS");
                                }
                                else
                                {
                                    _ExcelWorksheet = _ExcelPackage.Workbook.Worksheets.Add("NON STOCK ITEMS");
                                }
                                // Each sheet restarts at row 1 for its own header row.
                                int _ExcelRowIndex = 1;
                                // Every sheet gets the same default column width of 25.
                                _ExcelWorksheet.DefaultColWidth = 25;
                                // Headers are placed with a running column counter, while the item
                                // rows below use the literal indices 1 to 41. Adding or moving a
                                // header means changing both, or the headers and values drift
                                // apart.
                                int _ColumnIndex = 1;
                                // Header styling matches the other layout: solid fill from the hex
                                // colour, bold white text and a thin white border.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Item Code";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 2 takes ItemName.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Item Name";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 3 takes UnitOfMeasureName, and column 4, "Item Category",
                                // takes CategoryName.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Unit Of Measure";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Item Category";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 5 takes BrandName and column 6 ManufacturerName.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Item Brand";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Manufacturer";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 7, "Selling Price", is written as the raw
                                // SellingPricePerUnit value, not formatted as in the other layout.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Selling Price";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 8 takes ItemDescription and column 9, "Search Tags",
                                // takes ItemTags.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Description";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Search Tags";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Columns 10 and 11 take the minimum and maximum selling
                                // quantities unformatted.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Minimum Selling Quantity";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Maximum Selling Quantity";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 12 takes ReOrderLevel, and column 13, "Warning Days
                                // Before Expiry", takes ExpiryCheckDays.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Re Order Level";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Warning Days Before Expiry";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 14 takes ItemColor and column 15 ItemSize.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Color";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Size";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // "Sub Category" is column 16 and takes SubCategoryName. It comes
                                // after Color and Size rather than next to Item Category.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Sub Category";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Columns 17 to 26 take CommonSKU, ItemWeight, ItemFlavor,
                                // ItemFormula, ItemIngredients, ItemDesign, ItemTaste, ItemSmell,
                                // ItemTexture and ItemPackaging, in that order.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Common SKU";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Weight";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Flavor";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Formula";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Ingredients";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Design";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Taste";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Smell";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Texture";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Packaging";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 27 takes ItemRack.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Rack";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // From here to Property6, the header texts are the field names
                                // without spaces. Columns 28 to 31 take ForGenderGroup,
                                // ForAgeGroup, ForSeason and QualityGroup.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "ForGenderGroup";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "ForAgeGroup";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "ForSeason";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "QualityGroup";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Columns 32 to 34 take SerialNumber1 to SerialNumber3.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "SerialNumber1";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "SerialNumber2";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "SerialNumber3";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Columns 35 to 40 take Property1 to Property6.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Property1";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Property2";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Property3";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Property4";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Property5";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Property6";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                _ColumnIndex++;
                                // Column 41, "Serial", gets the item's 1-based position in the
                                // whole fetched list, not its position within this sheet.
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Value = "Serial";
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Bold = true;
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Font.Color.SetColor(Color.White);
                                _ExcelWorksheet.Cells[_ExcelRowIndex, _ColumnIndex].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                                // Each sheet scans the full list and keeps only items whose
                                // ItemType equals the sheet index, so the list is read three
                                // times. An item whose type is not 0, 1 or 2 appears on no sheet.
                                for (int _ItemIndex = 0; _ItemIndex < _ItemCount; _ItemIndex++)
                                {
                                    _Item = _ListOfItems[_ItemIndex];
                                    if (_Item.ItemType == _RowIndex)
                                    {
                                        // Each matching item advances the row counter, starting at
                                        // row 2 on every sheet.
                                        _ExcelRowIndex++;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 1].Value = _Item.ItemCode;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 2].Value = _Item.ItemName;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 3].Value = _Item.UnitOfMeasureName;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 4].Value = _Item.CategoryName;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 5].Value = _Item.BrandName;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 6].Value = _Item.ManufacturerName;
                                        // Values in this layout are written exactly as they come
                                        // from the VMItem, with no FormatNumber call, so numeric
                                        // columns keep their raw values.
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 7].Value = _Item.SellingPricePerUnit;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 8].Value = _Item.ItemDescription;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 9].Value = _Item.ItemTags;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 10].Value = _Item.MinimumSellingQuantity;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 11].Value = _Item.MaximumSellingQuantity;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 12].Value = _Item.ReOrderLevel;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 13].Value = _Item.ExpiryCheckDays;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 14].Value = _Item.ItemColor;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 15].Value = _Item.ItemSize;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 16].Value = _Item.SubCategoryName;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 17].Value = _Item.CommonSKU;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 18].Value = _Item.ItemWeight;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 19].Value = _Item.ItemFlavor;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 20].Value = _Item.ItemFormula;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 21].Value = _Item.ItemIngredients;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 22].Value = _Item.ItemDesign;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 23].Value = _Item.ItemTaste;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 24].Value = _Item.ItemSmell;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 25].Value = _Item.ItemTexture;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 26].Value = _Item.ItemPackaging;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 27].Value = _Item.ItemRack;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 28].Value = _Item.ForGenderGroup;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 29].Value = _Item.ForAgeGroup;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 30].Value = _Item.ForSeason;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 31].Value = _Item.QualityGroup;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 32].Value = _Item.SerialNumber1;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 33].Value = _Item.SerialNumber2;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 34].Value = _Item.SerialNumber3;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 35].Value = _Item.Property1;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 36].Value = _Item.Property2;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 37].Value = _Item.Property3;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 38].Value = _Item.Property4;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 39].Value = _Item.Property5;
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 40].Value = _Item.Property6;
                                        // For example, if the list holds items of types 0, 1 and
                                        // 0, the ITEMS sheet shows serials 1 and 3 and PRODUCTS
                                        // shows 2. Serials on a single sheet can therefore skip
                                        // numbers.
                                        _ExcelWorksheet.Cells[_ExcelRowIndex, 41].Value = _ItemIndex + 1;
                                    }
                                }
                            }
                            // As in the other branch, a save failure logs its own message and
                            // returns before the folder is opened; the finally block still runs.
                            try
                            {
                                _ExcelPackage.SaveAs(_FileStream);
                            }
                            catch (Exception ex)
                            {
                                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, "Error occurred while exporting Items.");
                                CLoggingHelper.INSTANCE.Write(ex);
                                CUtility.InvokeUIMethod(this.FindForm(), () =>
                                {
                                    Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                                });
                                return;
                            }
                            // Reached only after a successful save. It opens the directory with a
                            // quoted /select argument naming the file.
                            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(filePath), @"/select, " + "\"" + filePath + "\"");
                        }
                        // Set only when all three sheets were built and saved.
                        importExportCompletedSunccessfully = true;
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and reported on the UI thread, and the flag
                        // stays false.
                        CLoggingHelper.INSTANCE.Write(ex);
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                        });
                        return;
                    }
                    finally
                    {
                        // Disposes the stream and hides the wait dialog on every path that entered
                        // the main try.
                        if (_FileStream != null) { _FileStream.DisposeSafely(); }
                        CUtility.InvokeUIMethod(this.FindForm(), () =>
                        {
                            WaitDialog.HideWaitDialog();
                        });
                    }
                });
            }
            // Shows the wait dialog after the worker has started, with the same localized text
            // passed as both arguments. Both workers hide it through InvokeUIMethod, either from
            // their finally blocks or from the early file-creation failure path.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."), CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));
            // The flag is written by the worker task at the end of its successful path. The
            // success message appears only if the flag is already true when this line runs.
            if (importExportCompletedSunccessfully == true)
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_ITEMS", "Items exported successfully!"));
            }
        }

        /// <summary>
        /// Public way to reload the current page from any thread. Editors, import dialogs and
        /// failed cell saves in this control all call it.
        /// </summary>
        public void RefreshListControl()
        {
            // Runs the reload on the containing form's thread through CUtility.InvokeUIMethod, so
            // callers on worker threads or editor callbacks need no marshalling of their own.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    // Skips the reload when GridItems is null and passes false to
                    // RefreshCurrentPage. Any exception from the refresh is caught and discarded,
                    // so a failed reload shows no message.
                    if (GridItems != null) { GridItems.RefreshCurrentPage(false); }
                }
                catch
                {
                }
            });
        }
    }
}

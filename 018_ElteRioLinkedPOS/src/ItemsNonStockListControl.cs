/*
 * Shows the non-stock items in a paged grid and connects the grid's toolbar and row events to the
 * LinkedPOS client. Loading and filtering fill the grid's DataTable through GetItemsNonStockList,
 * and in-place cell edits are saved back at once as Modify actions. The new, edit, online and
 * import actions first check a permission code, then open an editor or dialog; the three editor
 * fields keep the last window each path opened so the next click can dispose it. Every confirmed
 * editor or successful dialog ends in a grid reload through RefreshListControl. Export builds an
 * .xlsx workbook with OfficeOpenXml inside Task.Run, in one of two layouts chosen by
 * CRuntimeSettings.LinkedItemDeptSecCatSubCat, while the UI thread shows a wait dialog that the
 * task's finally block hides.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Web;
using ElteRio.Common;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;
using FastReport;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Microsoft.Win32;
using System.Diagnostics;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.MachineLearning;
using CDisposable = ElteRio.Common.CDisposable;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class ItemsNonStockListControl : UserControl
    {
        /// <summary>
        /// Plain non-stock item editor opened by either the new or the edit button. It is kept in a
        /// field so that the next new or edit click can dispose the window left open by the
        /// previous one before creating a replacement; both handlers dispose and clear it first.
        /// </summary>
        private ItemNonStockEditor mItemNonStockEditor;
        /// <summary>
        /// Variant editor used for new items with variants when the licence is not the BusinessPlus
        /// and Standalone combination. Only the new button disposes or replaces it; opening an edit
        /// leaves a window from this field open.
        /// </summary>
        private ItemEditorWithVariants mItemEditorWithVariants;
        /// <summary>
        /// Extended variant editor, used instead of ItemEditorWithVariants when the licence is
        /// BusinessPlus and the client runs in Standalone mode. Like the field above, only the new
        /// button handler disposes and replaces it.
        /// </summary>
        private ItemEditorWithVariantsEx mItemEditorWithVariantsEx;

        /// <summary>
        /// Only builds the designer-created child controls, GridNonStockItems among them. No data
        /// is fetched here; rows arrive later through the grid's load and filter handlers below.
        /// </summary>
        public ItemsNonStockListControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Load handler that adjusts the grid toolbar from licence state once the control exists at
        /// run time; it reads no item data.
        /// </summary>
        void ItemsControl_Load(object sender, EventArgs e)
        {
            // Returns at design time so the designer surface does not read CLicenseInfo or change
            // the grid's button flags.
            if( this.IsDesignMode() )
                return;
            // Both conditions must hold: BusinessPlus edition and Standalone client mode. Any
            // other edition, or BusinessPlus with another client mode, leaves the online button
            // setting untouched. The same pair of tests picks ItemEditorWithVariantsEx in the new
            // button handler.
            if (CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BusinessPlus && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Standalone)
            {
                // Turns off the grid's online button flag for that licence combination, so the
                // OnlineItemsDialog path is not offered from the toolbar there.
                GridNonStockItems._ShowOnlineButton = false;
            }
        }

        /// <summary>
        /// Initial load reuses the filter handler with no filters, so loading and filtering share
        /// one query path and fill the table the same way.
        /// </summary>
        private void ItemsGrid__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing null rather than an empty list matters: the filter handler turns null into a
            // null filter argument and never calls Transform on it.
            this.ItemsGrid__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Fills the grid's DataTable through the ref parameter; GetItemsNonStockList receives the
        /// same ref, so the grid shows whatever table that call leaves in the variable.
        /// </summary>
        private void ItemsGrid__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Scopes the query to the current user's offices and forwards includeImages unchanged.
            // The filter list is converted with Transform only when it is non-null; a null list
            // becomes a null filter argument, which is the unfiltered case the load handler relies
            // on.
            CClientContext.Current.LinkedPOS.GetItemsNonStockList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList == null ? null : filtersList.Transform(), includeImages);
        }

        /// <summary>
        /// Persists a single cell edit straight away: the whole edited row is mapped onto a new
        /// VMItem and saved as a modification. The return value of SaveUpdateItemNonStock is not
        /// examined here, and the grid is not reloaded afterwards.
        /// </summary>
        private void DGVItems__OnCellValueChangeCompleted(iGrid _Grid, iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, DataRow _RowData)
        {
            // Stops before any mapping when the row data does not pass IsValid, so no VMItem is
            // built or saved for it.
            if( !_RowData.IsValid() )
                return;
            // Copies the DataRow's values, including the cell value just changed, onto a freshly
            // constructed VMItem.
            VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
            // Action is assigned after the injection, so whatever the row's data copied onto the
            // item, the save is always sent as a Modify.
            item.Action = enAction.Modify;
            // Runs inside the grid's cell event handler, so the grid waits for this save call to
            // return before continuing.
            CClientContext.Current.LinkedPOS.SaveUpdateItemNonStock(item);
        }

        /// <summary>
        /// Opens the online items dialog for non-stock items. It uses the same permission code as
        /// the new and import buttons and reloads the visible page only when the dialog closes with
        /// OK.
        /// </summary>
        private void ItemsGrid__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            // Checks code 20 in group 0 through CheckAnyPermissions. Any result other than
            // DoesHavePermissions, error codes included, is handled as a denial.
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.DoesHavePermissions )
            {
                // The message text is looked up by the enum name of NoPermissions, with the MsgMap
                // entry for the current language's two-letter ISO code and that return code passed
                // as the second argument.
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermissions.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermissions])); // Done.
                // Returns before any dialog is built, so a denied user sees only the error
                // message.
                return;
            }

            // The dialog is preset to NonStockItem and disposed by the using block whatever result
            // it closes with.
            using( OnlineItemsDialog dlg = new OnlineItemsDialog() { ItemType = enItemType.NonStockItem } )
            {
                // Modal and owned by the parent form; only an OK result leads to a reload.
                if( dlg.ShowDialog(this.FindForm()) == DialogResult.OK )
                {
                    // Calls the grid directly; RefreshListControl makes the same
                    // RefreshCurrentPage(false) call but routes it through the form's
                    // InvokeUIMethod and swallows exceptions.
                    this.GridNonStockItems.RefreshCurrentPage(false);
                }
            }
        }

        /// <summary>
        /// Creates a new non-stock item. After the permission check it disposes every editor still
        /// tracked, optionally asks whether the item has variants, and opens one of three editors
        /// in Create mode as a modeless window owned by the form. The method returns right after
        /// Show; the grid reloads only when the editor raises OnOKDialog.
        /// </summary>
        private void ItemsGrid__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Same permission code as the online and import buttons: code 20 in group 0.
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.DoesHavePermissions )
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermissions.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermissions])); // Done.
                return;
            }

            // All three editor fields are disposed and cleared before a new editor is made,
            // whichever kind will be opened. Disposing a WinForms form closes its window, so a
            // window left from an earlier click does not stay open beside the new one.
            this.mItemNonStockEditor?.Dispose();
            this.mItemNonStockEditor = null;
            this.mItemEditorWithVariants?.Dispose();
            this.mItemEditorWithVariants = null;
            this.mItemEditorWithVariantsEx?.Dispose();
            this.mItemEditorWithVariantsEx = null;

            // Defaults to a plain item and stays false when item variants are disabled in runtime
            // settings, in which case the variants dialog is never shown.
            bool itemWithVariants = false;

            // Only when CRuntimeSettings.AllowItemVariants is on does the user choose between a
            // plain item and one with variants.
            if( CRuntimeSettings.AllowItemVariants )
            {
                using( NormalItemOrWithVariantsDialog dlgNormalItemOrWithVariants = new NormalItemOrWithVariantsDialog() )
                {
                    // Cancelling this choice aborts creation entirely; the editors disposed above
                    // are not reopened.
                    if( dlgNormalItemOrWithVariants.ShowDialog(this.FindForm()) != DialogResult.OK )
                        return;
                    // The choice is read inside the using block, before the dialog is disposed.
                    itemWithVariants = dlgNormalItemOrWithVariants.ItemWithVariants;
                }
            }

            // Plain items go to ItemNonStockEditor, which gets only ObjectMode; the two variant
            // editors are additionally given ItemType NonStockItem.
            if( !itemWithVariants )
            {
                this.mItemNonStockEditor = new ItemNonStockEditor()
                {
                    ObjectMode      = enObjectMode.Create,
                };

                // The list reloads only when the editor reports OK; closing it any other way
                // leaves the grid as it was.
                this.mItemNonStockEditor.OnOKDialog += () => { this.RefreshListControl(); };
                // Show, not ShowDialog: the editor is modeless and this handler returns at once,
                // so the reference in the field is what lets a later click dispose it.
                this.mItemNonStockEditor.Show(this.FindForm());
            }
            else
            {
                // Same licence test as the Load handler: BusinessPlus with Standalone picks the
                // extended variant editor, anything else the standard one.
                if( CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BusinessPlus && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Standalone )
                {
                    this.mItemEditorWithVariantsEx = new ItemEditorWithVariantsEx()
                    {
                        ObjectMode = enObjectMode.Create,
                        ItemType = enItemType.NonStockItem,
                    };
                    // Each branch subscribes its own OK callback; the lambda captures this
                    // control, so the editor holds a reference to it for as long as the editor
                    // object lives.
                    this.mItemEditorWithVariantsEx.OnOKDialog += () => { this.RefreshListControl(); };
                    this.mItemEditorWithVariantsEx.Show(this.FindForm());
                }
                else
                {
                    this.mItemEditorWithVariants = new ItemEditorWithVariants()
                    {
                        ObjectMode = enObjectMode.Create,
                        ItemType = enItemType.NonStockItem,
                    };
                    // Standard variant editor path, wired the same way as the extended one: Create
                    // mode, NonStockItem type, reload on OK, shown modeless and owned by the form.
                    this.mItemEditorWithVariants.OnOKDialog += () => { this.RefreshListControl(); };
                    this.mItemEditorWithVariants.Show(this.FindForm());
                }
            }
        }

        /// <summary>
        /// Opens the selected row in ItemNonStockEditor for editing. The row supplies the primary
        /// key, the full item is fetched from the client by that key, and the editor is shown
        /// modeless in Edit mode with a reload attached to its OK callback.
        /// </summary>
        private void ItemsGrid__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Assigned before the permission check, so a denied edit also leaves the grid's own
            // refresh switched off.
            _ShouldRefreshGrid = false; //  No need to refresh the grid as we get _OnCellvalueChanged events.

            // Editing checks code 21 in group 0, not the code 20 that the new, online and import
            // buttons check.
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 21) != enReturnCode.DoesHavePermissions )
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermissions.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermissions])); // Done.
                return;
            }

            // Only the plain editor is disposed here; a variant editor opened earlier by the new
            // button stays open while an item is edited.
            this.mItemNonStockEditor?.Dispose();
            this.mItemNonStockEditor = null;

            // Maps the row onto a VMItem mainly to obtain ItemIdPK; this same variable is then
            // handed to GetItem by ref and filled from there.
            VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);

            // Reloads the item by ItemIdPK into the same variable, passing true as the third
            // argument. Its return code is not read, so the editor receives the item as it stands
            // after this call.
            CClientContext.Current.LinkedPOS.GetItem(item.ItemIdPK, ref item, true);

            // Edit mode with the reloaded item in _Item; the editor is again modeless and kept in
            // the field for later disposal.
            this.mItemNonStockEditor = new ItemNonStockEditor()
            {
                ObjectMode  = enObjectMode.Edit,
                _Item       = item,
            };

            // The refresh flag above governs only the grid's own refresh after this handler; this
            // callback still reloads the page once the editor confirms with OK.
            this.mItemNonStockEditor.OnOKDialog += () => { this.RefreshListControl(); };
            this.mItemNonStockEditor.Show(this.FindForm());
        }

        /// <summary>
        /// Double-clicking a row routes through the grid's PerformEditButtonClick instead of
        /// calling the edit handler directly, so it takes the same route as the toolbar's edit
        /// button.
        /// </summary>
        private void ItemsGrid__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // The row index and data from this event are not forwarded; the grid's edit button
            // supplies its own row to the edit handler.
            this.GridNonStockItems.PerformEditButtonClick();
        }

        /// <summary>
        /// Import wizard in two steps: the first dialog picks a source type, a file and an item
        /// type, then a format-specific dialog performs the import and the list reloads on OK. An
        /// unknown source type, or a file that does not exist, ends the method without any message.
        /// </summary>
        private void GridNonStockItems__OnImport(ref DataTable dataSource)
        {
            // Same permission code as the new and online buttons: code 20 in group 0.
            if( CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 20) != enReturnCode.DoesHavePermissions )
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.NoPermissions.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.NoPermissions])); // Done.
                return;
            }

            // These defaults are never used for an import: if the step-one dialog is cancelled the
            // method returns before they are read.
            string selectedSourceType   = "";
            string selectedFileName     = "";
            int selectedItemsType       = 0;
            // The dialog is preset to non-stock items, but SelectedItemsType is read back after
            // OK, so the value it holds at that point is passed on rather than the preset.
            using( ImportItemsStep1Dialog dlgImportItems = new ImportItemsStep1Dialog() { SelectedItemsType = (int)enItemType.NonStockItem } )
            {
                // ShowDialog(this) makes this control the owner, whereas the editors above are
                // owned by FindForm().
                if( dlgImportItems.ShowDialog(this) != DialogResult.OK )
                    return;
                selectedSourceType  = dlgImportItems.SelectedSourceType;
                selectedFileName    = dlgImportItems.SelectedFileName;
                selectedItemsType   = dlgImportItems.SelectedItemsType;
            }

            // File.Exists returns false for null, empty or missing paths, so such a selection
            // skips every branch silently.
            if( File.Exists(selectedFileName) )
            {
                // string.Compare with ignoreCase true, so the source type matches regardless of
                // letter case; the same rule holds for the TEXT_FILE and EXCEL_SHEET tests.
                if( string.Compare(selectedSourceType, "CSV_FILE", true) == 0 )
                {
                    // Each format dialog receives the three values chosen in step one and is
                    // disposed by its using block whatever the result.
                    using( ImportItemsFromCSVFileDialog dlgImportFromCSVFile = new ImportItemsFromCSVFileDialog()
                    {
                        SelectedSourceType  = selectedSourceType,
                        SelectedFileName    = selectedFileName,
                        SelectedItemsType   = selectedItemsType,
                    } )
                    {
                        if( dlgImportFromCSVFile.ShowDialog(this) == DialogResult.OK )
                        {
                            // Reloads only after a successful import; a cancelled import leaves
                            // the grid untouched.
                            this.RefreshListControl();
                        }
                    }
                }
                else if( string.Compare(selectedSourceType, "TEXT_FILE", true) == 0 )
                {
                    using( ImportItemsFromTextFileDialog dlgImportFromTextFile = new ImportItemsFromTextFileDialog()
                    {
                        SelectedSourceType  = selectedSourceType,
                        SelectedFileName    = selectedFileName,
                        SelectedItemsType   = selectedItemsType,
                    } )
                    {
                        if( dlgImportFromTextFile.ShowDialog(this) == DialogResult.OK )
                        {
                            // Reload after a successful text-file import, the same rule as the CSV
                            // branch.
                            this.RefreshListControl();
                        }
                    }
                }
                else if( string.Compare(selectedSourceType, "EXCEL_SHEET", true) == 0 )
                {
                    // The Excel import dialog is chosen by the same runtime flag that selects the
                    // export layout below: the extended dialog when it is set, the standard one
                    // otherwise.
                    if( CRuntimeSettings.LinkedItemDeptSecCatSubCat )
                    {
                        using( ImportItemsFromExcelSheetDialogEx dlgImportFromExcelSheet = new ImportItemsFromExcelSheetDialogEx()
                        {
                            SelectedSourceType  = selectedSourceType,
                            SelectedFileName    = selectedFileName,
                            SelectedItemsType   = selectedItemsType,
                        } )
                        {
                            if( dlgImportFromExcelSheet.ShowDialog(this) == DialogResult.OK )
                            {
                                // Reload after the extended Excel import reports OK.
                                this.RefreshListControl();
                            }
                        }
                    }
                    else
                    {
                        using( ImportItemsFromExcelSheetDialog dlgImportFromExcelSheet = new ImportItemsFromExcelSheetDialog()
                        {
                            SelectedSourceType  = selectedSourceType,
                            SelectedFileName    = selectedFileName,
                            SelectedItemsType   = selectedItemsType,
                        } )
                        {
                            if( dlgImportFromExcelSheet.ShowDialog(this) == DialogResult.OK )
                            {
                                // Reload after the standard Excel import reports OK.
                                this.RefreshListControl();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports items to an .xlsx file the user picks. The workbook is built inside Task.Run in
        /// one of two layouts: with LinkedItemDeptSecCatSubCat set, one sheet from the grid's
        /// visible rows with computed price columns; otherwise three sheets from
        /// GetItemsListForExport split by ItemType. File creation, save and any other exception
        /// each log and show a message, and the task hides the wait dialog.
        /// </summary>
        private void GridNonStockItems__OnExport(DataTable dataSource)
        {
            // filePath is captured by the task lambda; the success flag is written by the task and
            // read on the UI thread after ShowWaitDialog returns.
            string filePath = "";
            bool importExportCompletedSunccessfully = false;

            // Get the output file path from a dialog
            using( SaveFileDialog saveFileDialog = new SaveFileDialog() )
            {
                // With RestoreDirectory false the dialog does not put back the process's current
                // directory after the user browses.
                saveFileDialog.RestoreDirectory = false;
                // Only .xlsx is offered, and the chosen name is used as-is by File.Create.
                saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";

                // Cancelling ends the export before any task starts or the wait dialog appears.
                if( saveFileDialog.ShowDialog(this) != DialogResult.OK )
                    return;

                filePath = saveFileDialog.FileName;
            }

            // Selects the layout: set exports what the grid currently shows, unset exports the
            // full list returned by GetItemsListForExport.
            if( CRuntimeSettings.LinkedItemDeptSecCatSubCat )
            {
                // Started without awaiting; the lambda runs on a thread-pool thread, and its
                // messages and the dialog hide go through FindForm().InvokeUIMethod.
                Task.Run(() =>
                {
                    System.IO.FileStream file = null;

                    try
                    {
                        // File.Create creates the file or truncates an existing one up front, so a
                        // bad path or a locked file is reported before any rows are gathered.
                        file = System.IO.File.Create(filePath);
                    }
                    catch( Exception ex )
                    {
                        // This failure path hides the wait dialog itself because its return
                        // happens before the try/finally below, which otherwise does that.
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export items.");
                        CLoggingHelper.INSTANCE.Write(ex);
                        this.FindForm().InvokeUIMethod(() => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting items.")); WaitDialog.HideWaitDialog(); });
                        return; // Done
                    }

                    try
                    {
                        // Relabels the wait dialog from the task thread; the dialog itself is
                        // opened by ShowWaitDialog after Task.Run has returned.
                        WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting items. Please wait..."));

                        DataRow drRow                           = null;
                        // Reads rows straight from the iGrid, so the export covers only the rows
                        // loaded in the grid, in their current order.
                        iGRowCollection gvRows                  = this.GridNonStockItems._Grid.Rows;
                        int iRowsCount                          = this.GridNonStockItems._Grid.Rows.Count;
                        VMItem dataSourceItem                   = null;
                        List<VMItem> listItemRows               = new List<VMItem>();

                        for( int i = 0; i < iRowsCount; i++ )
                        {
                            // Rows that are not visible are skipped, so only what the grid
                            // displays is exported.
                            if( gvRows[i].Visible )
                            {
                                // Each grid row's Tag carries its DataRow; a Tag that is not a
                                // DataRow yields null and the row is skipped.
                                drRow = gvRows[i].Tag as DataRow;

                                if( drRow != null )
                                {
                                    // Maps each row the same way the cell-edit handler does.
                                    listItemRows.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), drRow));
                                }
                            }
                        }

                        // With nothing to export no sheet is written; the return still passes
                        // through finally, which closes the just-created file and hides the wait
                        // dialog, and the success flag stays false.
                        if( listItemRows == null || listItemRows.Count == 0 )
                        {
                            return; // Done
                        }

                        int listItemRowsCount = listItemRows.Count;

                        // The package is built in memory and written to the open stream only at
                        // SaveAs; the using block disposes it afterwards.
                        using( ExcelPackage xlPackage = new ExcelPackage() )
                        {
                            // One sheet named Items: headers in row 1, one item per row from row 2
                            // on.
                            ExcelWorksheet xlWorksheet = xlPackage.Workbook.Worksheets.Add("Items");

                            // rowCell is advanced before each data row is written; DefaultColWidth
                            // 25 applies to every column of the sheet.
                            int rowCell = 1;
                            xlWorksheet.DefaultColWidth = 25;

                            // Despite its name this is a 1-based column index, incremented once
                            // per header block. The 31 header columns here must stay in the same
                            // order as the 31 values written per item in the loop below, or values
                            // land under the wrong heading.
                            int ASCIICode                                                           = 1;
                            // Column 1, filled with ItemCode. Every header cell gets the same
                            // solid fill from the hex colour, a bold white font and a thin white
                            // border.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Item Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 2, filled with InternationalItemCode.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Item International Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 3, filled with InternalItemCode.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Item Internal Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 4, filled with ItemName.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Item Full Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 5, filled with ItemShortName.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Item Short Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 6, filled with UnitOfMeasureName.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Unit of Measure";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 7, filled with DefaultPurchaseQuantity formatted with the
                            // quantity digit count.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Purchase Quantity Size";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 8, filled with DepartmentCode; columns 8 to 15 hold
                            // department, section, category and sub-category as code and name
                            // pairs.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Department Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Department Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Section Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 11, filled with SectionName.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Section Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Category Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Category Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 14, filled with SubCategoryCode.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Sub Category Code";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Sub Category Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 16, filled with BrandName.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Brand Name";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 17, filled with ManufacturerName.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Manufacturer";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 18, filled with PurchasePricePerUnit, the base of the
                            // discount, tax and margin computation.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Purchase Price";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 19, filled with PurchasePriceDiscountPercent.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Discount %";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 20, filled with the discount amount recomputed in the loop
                            // rather than the stored value, whenever the percent is zero or
                            // positive.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Discount Amount";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 21, filled with PurchasePricePerUnitAfterDiscount.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Purchase Pirce After Discount";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 22, filled with PurchasePriceTaxPercent.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Tax %";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 23, filled with the recomputed PurchasePriceTaxAmount.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Tax Amount";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 24, filled with PurchasePriceAfterTax.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Purchase Price After Tax";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 25, filled with SellingPricePerUnit.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Selling Price";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 26, filled with the margin percent computed in the loop.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Margin";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 27, filled with IsPriceInclusiveSaleTaxes, written
                            // unformatted.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Selling Price Tax Inclusive";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 28, filled with MinimumSellingQuantity using quantity digits.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Minimum Selling Quantity";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 29, filled with MaximumSellingQuantity using quantity digits.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Maximum Selling Quantity";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 30, filled with ItemRack.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Rack";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            ASCIICode++;
                            // Column 31, the last, filled with DefaultSupplierAccountNumber.
                            xlWorksheet.Cells[rowCell, ASCIICode].Value                                 = "Supplier Account Number";
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Bold                       = true;
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Font.Color.SetColor(Color.White);
                            xlWorksheet.Cells[rowCell, ASCIICode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            // For each item, recomputes discount, tax and margin on the VMItem
                            // before writing, so the sheet shows values derived from price and
                            // percentages instead of whatever those fields held after mapping.
                            for( int i = 0; i < listItemRowsCount; i++ )
                            {
                                dataSourceItem = listItemRows[i];

                                // A zero percent clears the amount and carries the base price
                                // through unchanged.
                                if( dataSourceItem.PurchasePriceDiscountPercent == decimal.Zero )
                                {
                                    dataSourceItem.PurchasePriceDiscountAmount          = decimal.Zero;
                                    dataSourceItem.PurchasePricePerUnitAfterDiscount    = dataSourceItem.PurchasePricePerUnit;
                                }
                                else if( dataSourceItem.PurchasePriceDiscountPercent > decimal.Zero )
                                {
                                    // Divides before multiplying and rounds to the amount digit
                                    // count. Example: price 200 at 15 percent gives (200 / 100) *
                                    // 15 = 30, so the price after discount is 170.
                                    dataSourceItem.PurchasePriceDiscountAmount          = Math.Round((dataSourceItem.PurchasePricePerUnit / 100) * dataSourceItem.PurchasePriceDiscountPercent, CLocale.DigitsAfterDecimalInAmount);
                                    dataSourceItem.PurchasePricePerUnitAfterDiscount    = dataSourceItem.PurchasePricePerUnit - dataSourceItem.PurchasePriceDiscountAmount;
                                }

                                // Must run after the discount step, because the tax base is the
                                // price after discount.
                                if( dataSourceItem.PurchasePriceTaxPercent == decimal.Zero )
                                {
                                    dataSourceItem.PurchasePriceTaxAmount   = decimal.Zero;
                                    // Zero tax: the after-tax price equals the after-discount
                                    // price, 170 in the example.
                                    dataSourceItem.PurchasePriceAfterTax    = dataSourceItem.PurchasePricePerUnitAfterDiscount;
                                }
                                else if( dataSourceItem.PurchasePriceTaxPercent > decimal.Zero )
                                {
                                    // Example: 170 at 5 percent gives (170 / 100) * 5 = 8.5 tax,
                                    // so the after-tax price is 178.5. A negative tax percent
                                    // leaves both fields as mapped.
                                    dataSourceItem.PurchasePriceTaxAmount           = Math.Round((dataSourceItem.PurchasePricePerUnitAfterDiscount / 100) * dataSourceItem.PurchasePriceTaxPercent, CLocale.DigitsAfterDecimalInAmount);
                                    dataSourceItem.PurchasePriceAfterTax            = dataSourceItem.PurchasePricePerUnitAfterDiscount + dataSourceItem.PurchasePriceTaxAmount;
                                }

                                // A zero or negative selling price would make the division below
                                // fail or be meaningless, so the margin becomes minus the
                                // after-tax cost: selling 0 with cost 178.5 gives -178.5.
                                if( dataSourceItem.SellingPricePerUnit <= decimal.Zero )
                                {
                                    dataSourceItem.Margin = decimal.MinusOne * dataSourceItem.PurchasePriceAfterTax;
                                }
                                else
                                {
                                    // Margin as a percent of the selling price: selling 238 with
                                    // cost 178.5 gives (238 - 178.5) / 238 * 100 = 25. It is not
                                    // rounded here; formatting to amount digits happens when
                                    // written.
                                    dataSourceItem.Margin = ((dataSourceItem.SellingPricePerUnit - dataSourceItem.PurchasePriceAfterTax) / dataSourceItem.SellingPricePerUnit) * 100;
                                }

                                // Advanced before writing, so the first item lands on row 2 below
                                // the header.
                                rowCell++;

                                // Column index restarts at 1 for every item and must track the
                                // header order exactly.
                                ASCIICode = 1;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.ItemCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.InternationalItemCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.InternalItemCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.ItemName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.ItemShortName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.UnitOfMeasureName;

                                ASCIICode++;
                                // Quantities are formatted with DigitsAfterDecimalInQuantity,
                                // amounts and percentages with DigitsAfterDecimalInAmount.
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.DefaultPurchaseQuantity, CLocale.DigitsAfterDecimalInQuantity);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.DepartmentCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.DepartmentName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.SectionCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.SectionName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.CategoryCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.CategoryName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.SubCategoryCode;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.SubCategoryName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.BrandName;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.ManufacturerName;

                                ASCIICode++;
                                // The cell gets CFormatHelper.FormatNumber's result rather than
                                // the raw decimal; the same applies to every price, percent and
                                // margin column.
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePriceDiscountPercent, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePricePerUnitAfterDiscount, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePriceTaxPercent, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.PurchasePriceAfterTax, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.Margin, CLocale.DigitsAfterDecimalInAmount);

                                ASCIICode++;
                                // Written unformatted, unlike the numeric columns around it.
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.IsPriceInclusiveSaleTaxes;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.MinimumSellingQuantity, CLocale.DigitsAfterDecimalInQuantity);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = CFormatHelper.FormatNumber(dataSourceItem.MaximumSellingQuantity, CLocale.DigitsAfterDecimalInQuantity);

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.ItemRack;

                                ASCIICode++;
                                xlWorksheet.Cells[rowCell, ASCIICode].Value = dataSourceItem.DefaultSupplierAccountNumber;
                            }

                            // A save failure gets its own log entry and message; the return still
                            // runs the outer finally, which closes the file and hides the wait
                            // dialog, and no success flag is set.
                            try
                            {
                                // SaveAs writes the whole package into the FileStream opened by
                                // File.Create; that stream is closed in the finally block.
                                xlPackage.SaveAs(file);
                            }
                            catch( Exception ex )
                            {
                                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Error occurred while exporting Items.");
                                CLoggingHelper.INSTANCE.Write(ex);
                                this.FindForm().InvokeUIMethod(() => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items.")); });
                                return; // Done
                            }

                            // Starts the folder holding the file through the shell, passing a
                            // /select argument with the quoted full path.
                            System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
                        }

                        // Set only after the save and the folder launch have both completed
                        // without an exception.
                        importExportCompletedSunccessfully = true;
                    }
                    catch( Exception ex )
                    {
                        // Catch-all for anything else in the task, such as reading grid rows or
                        // mapping; it logs the exception and shows the same failure message.
                        CLoggingHelper.INSTANCE.Write(ex);
                        this.FindForm().InvokeUIMethod(() => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items.")); });
                    }
                    finally
                    {
                        // The stream is null only if File.Create threw, and that path has already
                        // returned.
                        if( file != null )
                        {
                            CDisposable.DisposeSafely(file);
                        }
                        // Hides the wait dialog on every path that got past file creation: empty
                        // list, save failure, other exception or success.
                        this.FindForm().InvokeUIMethod(() => { WaitDialog.HideWaitDialog(); });
                    }
                });
            }
            else
            {
                // Full-list layout: same file handling as above, but the rows come from the client
                // instead of the grid and are split into three sheets.
                Task.Run(() =>
                {
                    System.IO.FileStream file = null;

                    try
                    {
                        // Creates or truncates the target file before any data is fetched, as in
                        // the other layout.
                        file = System.IO.File.Create(filePath);
                    }
                    catch( Exception ex )
                    {
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export Items.");
                        CLoggingHelper.INSTANCE.Write(ex);
                        // Hides the wait dialog itself for the same reason as the other layout: it
                        // returns before the try/finally that normally does it.
                        this.FindForm().InvokeUIMethod(() => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items.")); WaitDialog.HideWaitDialog(); });
                        return; // Done
                    }

                    try
                    {
                        // Relabels the wait dialog from the task thread, as in the grid layout.
                        WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));

                        VMItem dataSourceItem           = null;
                        List<VMItem> listItemRows       = new List<VMItem>();

                        // Fetches the full export list with null as the second argument. Any
                        // return code other than Success ends the task quietly; finally still
                        // closes the file and hides the dialog. The list is later split by
                        // ItemType, so it can hold more than non-stock items.
                        if( CClientContext.Current.LinkedPOS.GetItemsListForExport(ref listItemRows, null) != enReturnCode.Success )
                        {
                            return; // Done
                        }

                        // There is no empty-list check in this layout: an empty list still
                        // produces three sheets with headers only.
                        int listItemRowsCount = listItemRows.Count;

                        using( ExcelPackage xlPackage = new ExcelPackage() )
                        {
                            // One sheet per item type value 0, 1 and 2.
                            ExcelWorksheet[] arrWorksheets = new ExcelWorksheet[3];

                            // The loop index i is both the sheet index and the ItemType value
                            // matched below, so the sheet names ITEMS, PRODUCTS and NON STOCK
                            // ITEMS line up with types 0, 1 and 2.
                            for( int i = 0; i < 3; i++ )
                            {
                                if( i == 0 )
                                {
                                    arrWorksheets[i] = xlPackage.Workbook.Worksheets.Add("ITEMS");
                                }
                                else if( i == 1 )
                                {
                                    arrWorksheets[i] = xlPackage.Workbook.Worksheets.Add("PRODUCTS");
                                }
                                else
                                {
                                    arrWorksheets[i] = xlPackage.Workbook.Worksheets.Add("NON STOCK ITEMS");
                                }

                                // Each sheet keeps its own row counter, starting at header row 1.
                                int currentRowIndexInExcelSheet = 1;
                                arrWorksheets[i].DefaultColWidth = 25;

                                // Header column index, restarted for every sheet. The 41 header
                                // columns must stay in the same order as the 41 values written per
                                // item below.
                                int iASCIIHexColumnCode = 1;
                                // Column 1, filled with ItemCode; each header cell is styled like
                                // the other layout's headers.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Item Code";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 2, filled with ItemName.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Item Name";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Unit Of Measure";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 4, filled with CategoryName.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Item Category";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 5, filled with BrandName.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Item Brand";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Manufacturer";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 7, filled with SellingPricePerUnit written as a raw
                                // value; this layout does not format numbers.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Selling Price";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 8, filled with ItemDescription.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Description";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 9, filled with ItemTags.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Search Tags";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Minimum Selling Quantity";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Maximum Selling Quantity";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 12, filled with ReOrderLevel.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Re Order Level";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 13, filled with ExpiryCheckDays.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Warning Days Before Expiry";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Color";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Size";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 16, filled with SubCategoryName. It sits after Size
                                // rather than next to the category column, and the data loop keeps
                                // the same position.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Sub Category";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 17, filled with CommonSKU.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Common SKU";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                                iASCIIHexColumnCode++;
                                // Column 18, filled with ItemWeight.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Weight";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Flavor";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Formula";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Ingredients";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Design";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Taste";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Smell";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Texture";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);  
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Packaging";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 27, filled with ItemRack.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Rack";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 28, filled with ForGenderGroup; columns 28 to 31 are
                                // gender, age, season and quality groups.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "ForGenderGroup";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "ForAgeGroup";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "ForSeason";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "QualityGroup";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Columns 32 to 34 are filled with SerialNumber1 to SerialNumber3.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "SerialNumber1";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "SerialNumber2";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "SerialNumber3";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Columns 35 to 40 are filled with Property1 to Property6.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Property1";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Property2";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Property3";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Property4";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Property5";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Property6";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);
                                iASCIIHexColumnCode++;
                                // Column 41, filled with the item's 1-based position in the full
                                // list.
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Value                                 = "Serial";
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.PatternType                = ExcelFillStyle.Solid;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Bold                       = true;
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Font.Color.SetColor(Color.White);
                                arrWorksheets[i].Cells[currentRowIndexInExcelSheet, iASCIIHexColumnCode].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                                // Scans the whole list once per sheet, three passes in all, and
                                // writes only items whose ItemType equals the sheet index. Values
                                // go into cells as they are, without the FormatNumber calls used
                                // in the other layout.
                                for( int j = 0; j < listItemRowsCount; j++ )
                                {
                                    dataSourceItem       = listItemRows[j];

                                    // Example: types [0, 2, 0] put items one and three on ITEMS
                                    // and item two on NON STOCK ITEMS, leaving PRODUCTS with
                                    // headers only. A type outside 0 to 2 matches no sheet and is
                                    // not exported.
                                    if( dataSourceItem.ItemType == i )
                                    {
                                        // Advanced only for matching items, so each sheet's rows
                                        // stay contiguous from row 2.
                                        currentRowIndexInExcelSheet++;

                                        // A separate counter from the header's, restarted at 1 for
                                        // each item.
                                        int ASCIIHexColumnCode = 1;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemCode;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemName;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.UnitOfMeasureName;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.CategoryName;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.BrandName;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ManufacturerName;

                                        ASCIIHexColumnCode++;
                                        // Raw decimal, so the spreadsheet keeps it as a number.
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.SellingPricePerUnit;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemDescription;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemTags;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.MinimumSellingQuantity;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.MaximumSellingQuantity;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ReOrderLevel;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ExpiryCheckDays;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemColor;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemSize;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.SubCategoryName;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.CommonSKU;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemWeight;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemFlavor;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemFormula;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemIngredients;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemDesign;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemTaste;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemSmell;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemTexture;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemPackaging;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ItemRack;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ForGenderGroup;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ForAgeGroup;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.ForSeason;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.QualityGroup;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.SerialNumber1;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.SerialNumber2;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.SerialNumber3;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.Property1;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.Property2;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.Property3;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.Property4;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.Property5;

                                        ASCIIHexColumnCode++;
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = dataSourceItem.Property6;

                                        ASCIIHexColumnCode++;
                                        // Serial is j + 1, the position in the full list, not the
                                        // row within the sheet. With types [0, 2, 0], ITEMS shows
                                        // serials 1 and 3 and NON STOCK ITEMS shows 2.
                                        arrWorksheets[i].Cells[currentRowIndexInExcelSheet, ASCIIHexColumnCode].Value   = (j + 1);
                                    }
                                }
                            }

                            // A save failure logs, shows the message and returns; the outer
                            // finally then closes the file and hides the dialog, and the success
                            // flag stays false.
                            try
                            {
                                xlPackage.SaveAs(file);
                            }
                            catch( Exception ex )
                            {
                                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Error occurred while exporting Items.");
                                CLoggingHelper.INSTANCE.Write(ex);
                                this.FindForm().InvokeUIMethod(() => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items.")); });
                                return; // Done
                            }

                            // Starts the folder holding the file through the shell with a /select
                            // argument carrying the quoted path, as in the other layout.
                            System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
                        }

                        // Set only after the save and the folder launch both succeed.
                        importExportCompletedSunccessfully = true;
                    }
                    catch( Exception ex )
                    {
                        // Catch-all for the fetch, sheet building or launch; it logs the exception
                        // and shows the failure message.
                        CLoggingHelper.INSTANCE.Write(ex);
                        this.FindForm().InvokeUIMethod(() => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items.")); });
                    }
                    finally
                    {
                        // Closes the stream opened by File.Create on every path after creation.
                        if( file != null )
                        {
                            CDisposable.DisposeSafely(file);
                        }
                        // Hides the wait dialog however the task ended past file creation.
                        this.FindForm().InvokeUIMethod(() => { WaitDialog.HideWaitDialog(); });
                    }
                });
            }

            // Runs on the UI thread after Task.Run has already started the work; the same
            // localized text is passed as both arguments. The task's hide call is routed through
            // InvokeUIMethod.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."),
                                      CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));

            // Reads the flag the task sets. It is true here only if the task finished successfully
            // before ShowWaitDialog returned; otherwise no success message is shown from this
            // method.
            if( importExportCompletedSunccessfully )
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_ITEMS", "Items exported successfully!")); // Done.
            }
        }

        /// <summary>
        /// Public reload used by every editor's OK callback and by the import and export paths. It
        /// hands the refresh to the owning form's InvokeUIMethod, so callers on any thread can use
        /// it in the same way.
        /// </summary>
        public void RefreshListControl()
        {
            this.FindForm().InvokeUIMethod(() =>
                                          {
                                              // Any exception from the refresh is caught and
                                              // discarded by the empty catch, so a failed reload
                                              // shows no message to the user.
                                              try
                                              {
                                                  // Skips the refresh when GridNonStockItems is null
                                                  // at the time the delegate runs.
                                                  if( this.GridNonStockItems != null )
                                                  {
                                                      // Passes false, the same argument the online dialog
                                                      // path uses when it reloads the page.
                                                      this.GridNonStockItems.RefreshCurrentPage(false);
                                                  }
                                              }
                                              catch { }
                                          });
        }
    }
}

/*
 * Hosts the supplier grid and answers its events. Loading and filtering fetch the supplier table
 * for the current user's offices. The online, new, edit and import buttons open dialogs or editor
 * windows. Export writes the grid's visible rows to an Excel workbook on a background task while a
 * wait dialog shows. The load, filter, online, new, edit and import handlers each check
 * permissions through CheckAnyPermissions and stop with an access-denied message unless the result
 * is SUCCESS. Editors report back through OnOKDialog into RefreshListControl, which reloads the
 * grid's current page through the parent form.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using System.Data;
using System.Collections.Generic;
using FastReport;
using System.Windows.Forms;
using FastReport.Export.Pdf;
using ElteRio.Barcoder;
using FastReport.Barcode;
using OfficeOpenXml.Drawing;
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Threading.Tasks;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class SuppliersListControl : UserControl
    {
        /// <summary>
        /// Holds the modeless editor opened by the new or edit handler, because Show returns at
        /// once and the window outlives the call. Both handlers dispose and clear this field and
        /// the one below before opening a window, so after either runs at most one of the two is
        /// set.
        /// </summary>
        private SupplierEditor mSupplierEditor = null;
        /// <summary>
        /// Used in place of SupplierEditor only when the licence edition is Corporate and
        /// CRuntimeSettings.LinkedItemDeptSecCatSubCat is true; in every other case the plain
        /// editor is opened.
        /// </summary>
        private SupplierEditorEx mSupplierEditorEx = null;

        public SuppliersListControl()
        {
            // The locale layout call runs on the control before InitializeComponent adds the grid
            // and applies the designer's column list, sizes and event hookups.
            CLocale.SetLayout(this);

            InitializeComponent();

        }

        /// <summary>
        /// Runs when the control loads. It adjusts two parts of the designer setup that depend on
        /// run-time state: whether the office column is visible and whether the export button is
        /// shown.
        /// </summary>
        private void SupplierControl_Load(object sender, EventArgs e)
        {
            // Inside the designer, the method returns before it touches the client context or
            // runtime settings.
            if ((this.DesignMode == true))
            {
                return;
            }

            if (GridSupplier._Columns != null)
            {
                // The lookup matches DataPropertyName exactly and case-sensitively. If the
                // designer list has no OfficeName column, the visibility step is skipped rather
                // than failing on a null result.
                if (GridSupplier._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    // Visible is true only when the LinkedPOS edition in the client context is
                    // Corporate, so every other edition hides the office column. The editor
                    // handlers read the edition from CLicenseInfo instead.
                    GridSupplier._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = (CClientContext.Current.LinkedPOS.Edition == enEdition.Corporate);
                }
            }

            // Export is only available with the Supplier Item Wise Setting
            if (!CRuntimeSettings.LinkedItemDeptSecCatSubCat)
            {
                // When the setting is off, the button is hidden for the whole life of the control.
                // The export handler itself does not check the setting again.
                GridSupplier._ShowExportButton = false;
            }
        }

        /// <summary>
        /// The first load reuses the filter handler with a null filter list. That way the same
        /// permission check and the same supplier query serve both the initial load and every
        /// filtered reload.
        /// </summary>
        private void GridSupplier__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // Passing dataSource by ref lets the filter handler replace the grid's table directly.
            GridSupplier__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// Fills dataSource through the ref parameter. When access is denied, it returns without
        /// assigning it, so the grid keeps whatever table it passed in.
        /// </summary>
        private void GridSupplier__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Both arguments name the view-supplier-profiles permission, so only that permission
            // is consulted when the list is loaded or filtered.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                // The message text is looked up by the return code's name. The second argument
                // comes from MsgMap, keyed by the current language's two-letter ISO code and the
                // same code.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // The query is scoped to the offices of the current user. A null filter list is passed
            // through as null rather than being transformed, and includeImages is forwarded
            // unchanged.
            CClientContext.Current.LinkedPOS.GetSupplierList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList != null ? filtersList.Transform() : null, includeImages: includeImages);
        }

        /// <summary>
        /// Opens the online supplier list as a modal dialog over the parent form, after the same
        /// view-and-add permission check the new and import handlers use.
        /// </summary>
        private void GridSupplier__OnOnlineButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_SUPPLIER_PROFILE.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // The using block disposes the dialog once ShowDialog returns, whatever the result.
            using (SuppliersOnlineList frm = new SuppliersOnlineList())
            {
                // The grid reloads its current page only when the dialog returns OK. A cancelled
                // dialog leaves the list exactly as it was.
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    GridSupplier.RefreshCurrentPage(false);
                }
            }
        }

        /// <summary>
        /// Opens an empty supplier editor for a new record. The editor shows modelessly, so this
        /// handler returns immediately and the list stays usable.
        /// </summary>
        private void GridSupplier__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Adding needs the view-profiles and add-profile permissions passed together; anything
            // but SUCCESS stops here with the access-denied message.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_SUPPLIER_PROFILE.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // An editor from an earlier click that is still open gets disposed here, which closes
            // its window. A second click therefore replaces the window instead of stacking another
            // one.
            if (mSupplierEditor != null)
            {
                mSupplierEditor.Dispose();
                mSupplierEditor = null;
            }
            if (mSupplierEditorEx != null)
            {
                mSupplierEditorEx.Dispose();
                mSupplierEditorEx = null;
            }

            // Corporate edition with the item-wise setting on gets SupplierEditorEx. Corporate
            // without the setting, and every other edition, gets SupplierEditor.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Corporate)
            {
                if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                {
                    mSupplierEditorEx = new SupplierEditorEx();
                    // When the editor reports OK, the list reloads through RefreshListControl; the
                    // editor is not disposed by this callback.
                    mSupplierEditorEx.OnOKDialog += () => { RefreshListControl(); };
                    // Owned by the parent form and shown modelessly; the reference stays in the
                    // field until the next new or edit click disposes it.
                    mSupplierEditorEx.Show(this.FindForm());
                }
                else
                {
                    mSupplierEditor = new SupplierEditor();
                    mSupplierEditor.OnOKDialog += () => { RefreshListControl(); };
                    mSupplierEditor.Show(this.FindForm());
                }
            }
            else
            {
                // The non-Corporate path is the same as the Corporate path without the item-wise
                // setting.
                mSupplierEditor = new SupplierEditor();
                mSupplierEditor.OnOKDialog += () => { RefreshListControl(); };
                mSupplierEditor.Show(this.FindForm());
            }
        }

        /// <summary>
        /// Opens the editor for the clicked supplier in EDIT mode. The row's AccountIdPK is the
        /// only data the editor receives from the grid.
        /// </summary>
        private void GridSupplier__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Set to false before any other step. Whatever path the handler takes, the grid never
            // reloads on its own here; a reload happens later through OnOKDialog once the user
            // confirms in the editor.
            _ShouldRefreshGrid = false;

            // Editing needs the view-profiles and modify-profile permissions passed together.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SUPPLIER_PROFILE.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // Same replacement step as the new handler, so an edit opened while another editor is
            // still showing closes that earlier window first.
            if (mSupplierEditor != null)
            {
                mSupplierEditor.Dispose();
                mSupplierEditor = null;
            }
            if (mSupplierEditorEx != null)
            {
                mSupplierEditorEx.Dispose();
                mSupplierEditorEx = null;
            }

            // The editor type is chosen by the same rule as for a new supplier: Ex only for
            // Corporate with the item-wise setting on.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Corporate)
            {
                if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                {
                    // Only the key is set on the account object. CTypeHelper.ToStr reads the
                    // AccountIdPK column of the row with an empty string as its default value.
                    mSupplierEditorEx = new SupplierEditorEx()
                    {
                        ObjectMode = enObjectMode.EDIT,
                        SupplierAccount = new VMAccounts()
                        {
                            AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK", ""),
                        }
                    };
                    // The reload callback is hooked after the object initializer, so it is in
                    // place before Show opens the window.
                    mSupplierEditorEx.OnOKDialog += () => { RefreshListControl(); };
                    mSupplierEditorEx.Show(this.FindForm());
                }
                else
                {
                    mSupplierEditor = new SupplierEditor()
                    {
                        ObjectMode = enObjectMode.EDIT,
                        SupplierAccount = new VMAccounts()
                        {
                            AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK", ""),
                        }
                    };
                    mSupplierEditor.OnOKDialog += () => { RefreshListControl(); };
                    mSupplierEditor.Show(this.FindForm());
                }
            }
            else
            {
                // Non-Corporate editions always edit through SupplierEditor, regardless of the
                // item-wise setting.
                mSupplierEditor = new SupplierEditor()
                {
                    ObjectMode = enObjectMode.EDIT,
                    SupplierAccount = new VMAccounts()
                    {
                        AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK", ""),
                    }
                };
                mSupplierEditor.OnOKDialog += () => { RefreshListControl(); };
                mSupplierEditor.Show(this.FindForm());
            }
        }

        /// <summary>
        /// Double-clicking a row takes the same path as pressing the edit button, including its
        /// permission check and its replacement of any open editor.
        /// </summary>
        private void GridSupplier__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // The row index and data given to this handler are not passed on; the grid supplies
            // them again when it raises its edit event.
            GridSupplier.PerformEditButtonClick();
        }

        /// <summary>
        /// A two-step import. A first dialog picks the source type and file, then a dialog specific
        /// to that type runs the import. This handler does not assign dataSource and does not
        /// reload the grid itself.
        /// </summary>
        private void GridSupplier__OnImport(ref DataTable dataSource)
        {
            // Importing uses the same view-and-add permission pair as creating a supplier.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SUPPLIER_PROFILES.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_SUPPLIER_PROFILE.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACCESS_DENIED]));
                return;
            }

            // Declared outside the using block so the choices survive after the first dialog is
            // disposed.
            string sourceType = "";
            string selectedFileName = "";

            using (ImportSuppliersStep1Dialog dlg = new ImportSuppliersStep1Dialog())
            {
                // Cancelling the first step ends the import with nothing opened.
                if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                sourceType = dlg.SelectedSourceType;
                selectedFileName = dlg.SelectedFileName;
            }

            // An empty or non-existent path fails File.Exists, and then no second dialog opens and
            // no message is shown.
            if (System.IO.File.Exists(selectedFileName) == true)
            {
                // Source types are compared ordinally and ignoring case, so "csv_file" also
                // matches. A type that matches none of the three branches opens nothing.
                if (string.Compare(sourceType, "CSV_FILE", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (ImportSuppliersFromCSVFileDialog dlg = new ImportSuppliersFromCSVFileDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = selectedFileName,
                    })
                    {
                        // The result of the import dialog is not examined here.
                        dlg.ShowDialog(this);
                    }
                }
                else if (string.Compare(sourceType, "TEXT_FILE", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (ImportSuppliersFromTextFileDialog dlg = new ImportSuppliersFromTextFileDialog()
                    {
                        SelectedSourceType = sourceType,
                        SelectedFileName = selectedFileName,
                    })
                    {
                        dlg.ShowDialog(this);
                    }
                }
                else if (string.Compare(sourceType, "EXCEL_SHEET", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // For Supplier Item Wise Setting
                    if (CRuntimeSettings.LinkedItemDeptSecCatSubCat)
                    {
                        // With the item-wise setting on, the Ex variant of the Excel dialog is
                        // used. CSV and text imports each have a single dialog for both settings.
                        using (ImportSuppliersFromExcelSheetDialogEx dlg = new ImportSuppliersFromExcelSheetDialogEx()
                        {
                            SelectedSourceType = sourceType,
                            SelectedFileName = selectedFileName,
                        })
                        {
                            dlg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (ImportSuppliersFromExcelSheetDialog dlg = new ImportSuppliersFromExcelSheetDialog()
                        {
                            SelectedSourceType = sourceType,
                            SelectedFileName = selectedFileName,
                        })
                        {
                            dlg.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for an .xlsx path on the UI thread, then builds and saves the workbook on a pool
        /// thread while a wait dialog is shown. Only rows currently visible in the grid are
        /// written; the dataSource argument is not read.
        /// </summary>
        private void GridSupplier__OnExport(DataTable dataSource)
        {
            string filePath = "";
            // Set only by the background task, after a successful save has completed, and read
            // once the wait dialog call returns.
            bool importExportCompletedSunccessfully = false;

            using (SaveFileDialog sfdlg = new SaveFileDialog())
            {
                // With RestoreDirectory false, the process's current directory is left at the
                // folder the user picked.
                sfdlg.RestoreDirectory = false;
                // Only the Excel filter is offered. The dialog's default AddExtension behaviour
                // appends .xlsx when the user types a bare name.
                sfdlg.Filter = "Excel files (*.xlsx)|*.xlsx";
                if (sfdlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Copied out before the using block disposes the dialog, because the task reads it
                // later.
                filePath = sfdlg.FileName;
            }

            // The task is started and not awaited; the lines after this call run immediately on
            // the UI thread.
            Task.Run(() =>
            {
                FileStream fs = null;
                try
                {
                    // File.Create creates the file, or truncates it if it already exists. The save
                    // dialog has already asked about overwriting under its default settings.
                    fs = File.Create(filePath);
                }
                catch (Exception ex)
                {
                    // This failure returns before the main try block, whose finally would
                    // otherwise hide the wait dialog, so the wait dialog is hidden here along with
                    // the error message.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export suppliers.");
                    CLoggingHelper.INSTANCE.Write(ex);
                    // Message boxes and the wait dialog are reached through the parent form's
                    // InvokeUIMethod rather than directly from the pool thread.
                    this.FindForm().InvokeUIMethod(() =>
                    {
                        Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_SUPPLIERS", "Error occurred while exporting suppliers."));
                        WaitDialog.HideWaitDialog();
                    });
                    return;
                }

                try
                {
                    // Replaces the wait dialog's text while the workbook is being built.
                    WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_SUPPLIERS", "Exporting suppliers. Please wait..."));

                    DataRow dr = null;
                    // Each grid row's Tag carries the DataRow behind it. Rows hidden by the
                    // current filter have Visible false and are skipped, so the file matches what
                    // the user sees on screen.
                    var gridRows = GridSupplier._Grid.Rows;
                    int count = GridSupplier._Grid.Rows.Count;
                    VMAccounts supplier = null;
                    var supplierList = new List<VMAccounts>();
                    for (int i = 0; i < count; i++)
                    {
                        if (gridRows[i].Visible == true)
                        {
                            // The as-cast yields null for rows whose Tag is not a DataRow, and
                            // those rows are left out.
                            dr = gridRows[i].Tag as DataRow;

                            if (dr != null)
                            {
                                // Each visible row becomes a fresh VMAccounts filled from the
                                // DataRow through CValueIjector.InjectFrom.
                                supplierList.Add(CValueIjector.InjectFrom<VMAccounts>(new VMAccounts(), dr));
                            }
                        }
                    }

                    // With no visible rows, the method returns before any workbook is written. The
                    // finally block below still closes the stream and hides the wait dialog. The
                    // flag stays false, so no success message follows, and the file created above
                    // stays on disk.
                    if (supplierList == null || supplierList.Count == 0)
                    {
                        return;
                    }

                    int supplierCount = supplierList.Count;

                    // EPPlus builds the whole workbook in memory; nothing reaches the file stream
                    // until SaveAs.
                    using (var package = new ExcelPackage())
                    {
                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Suppliers");
                        // EPPlus cell indices are 1-based. Row 1 holds the headers and data starts
                        // at row 2.
                        int row = 1;
                        // The default width of 25 applies to every column, since no column is
                        // sized individually.
                        worksheet.DefaultColWidth = 25;
                        // Each of the 31 header cells gets the same solid fill, bold white font
                        // and thin white border. The header order must stay in step with the
                        // column indexes in the data loop below.
                        worksheet.Cells[row, 1].Value = "Account Number";
                        worksheet.Cells[row, 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 1].Style.Font.Bold = true;
                        worksheet.Cells[row, 1].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 1].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 2].Value = "Supplier Name";
                        worksheet.Cells[row, 2].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 2].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 2].Style.Font.Bold = true;
                        worksheet.Cells[row, 2].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 2].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 3].Value = "Contact Person Name";
                        worksheet.Cells[row, 3].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 3].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 3].Style.Font.Bold = true;
                        worksheet.Cells[row, 3].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 3].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 4].Value = "Contact Person Mobile";
                        worksheet.Cells[row, 4].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 4].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 4].Style.Font.Bold = true;
                        worksheet.Cells[row, 4].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 4].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 5].Value = "Phone";
                        worksheet.Cells[row, 5].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 5].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 5].Style.Font.Bold = true;
                        worksheet.Cells[row, 5].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 5].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        // This header pairs with the OfficeNumber property, not the office name
                        // shown in the grid.
                        worksheet.Cells[row, 6].Value = "Office Number";
                        worksheet.Cells[row, 6].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 6].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 6].Style.Font.Bold = true;
                        worksheet.Cells[row, 6].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 6].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 7].Value = "Fax";
                        worksheet.Cells[row, 7].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 7].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 7].Style.Font.Bold = true;
                        worksheet.Cells[row, 7].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 7].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 8].Value = "Email";
                        worksheet.Cells[row, 8].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 8].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 8].Style.Font.Bold = true;
                        worksheet.Cells[row, 8].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 8].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 9].Value = "Status";
                        worksheet.Cells[row, 9].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 9].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 9].Style.Font.Bold = true;
                        worksheet.Cells[row, 9].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 9].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        // The data loop fills this column from IdentityNumber.
                        worksheet.Cells[row, 10].Value = "Registration Document Number";
                        worksheet.Cells[row, 10].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 10].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 10].Style.Font.Bold = true;
                        worksheet.Cells[row, 10].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 10].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        // NTN is filled from TINNumber, and the STRN column that follows is filled
                        // from SaleTaxNumber.
                        worksheet.Cells[row, 11].Value = "NTN";
                        worksheet.Cells[row, 11].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 11].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 11].Style.Font.Bold = true;
                        worksheet.Cells[row, 11].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 11].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 12].Value = "STRN";
                        worksheet.Cells[row, 12].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 12].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 12].Style.Font.Bold = true;
                        worksheet.Cells[row, 12].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 12].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 13].Value = "Withholding Tax";
                        worksheet.Cells[row, 13].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 13].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 13].Style.Font.Bold = true;
                        worksheet.Cells[row, 13].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 13].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 14].Value = "Tax Status";
                        worksheet.Cells[row, 14].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 14].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 14].Style.Font.Bold = true;
                        worksheet.Cells[row, 14].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 14].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 15].Value = "Address";
                        worksheet.Cells[row, 15].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 15].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 15].Style.Font.Bold = true;
                        worksheet.Cells[row, 15].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 15].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 16].Value = "City";
                        worksheet.Cells[row, 16].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 16].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 16].Style.Font.Bold = true;
                        worksheet.Cells[row, 16].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 16].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 17].Value = "District";
                        worksheet.Cells[row, 17].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 17].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 17].Style.Font.Bold = true;
                        worksheet.Cells[row, 17].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 17].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 18].Value = "State/Province";
                        worksheet.Cells[row, 18].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 18].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 18].Style.Font.Bold = true;
                        worksheet.Cells[row, 18].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 18].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 19].Value = "Zip Code";
                        worksheet.Cells[row, 19].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 19].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 19].Style.Font.Bold = true;
                        worksheet.Cells[row, 19].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 19].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 20].Value = "Country";
                        worksheet.Cells[row, 20].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 20].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 20].Style.Font.Bold = true;
                        worksheet.Cells[row, 20].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 20].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 21].Value = "Bank Account Title";
                        worksheet.Cells[row, 21].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 21].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 21].Style.Font.Bold = true;
                        worksheet.Cells[row, 21].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 21].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 22].Value = "Bank Account Number";
                        worksheet.Cells[row, 22].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 22].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 22].Style.Font.Bold = true;
                        worksheet.Cells[row, 22].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 22].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 23].Value = "IBAN";
                        worksheet.Cells[row, 23].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 23].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 23].Style.Font.Bold = true;
                        worksheet.Cells[row, 23].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 23].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 24].Value = "Bank Name";
                        worksheet.Cells[row, 24].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 24].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 24].Style.Font.Bold = true;
                        worksheet.Cells[row, 24].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 24].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 25].Value = "Branch Code";
                        worksheet.Cells[row, 25].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 25].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 25].Style.Font.Bold = true;
                        worksheet.Cells[row, 25].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 25].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 26].Value = "Branch Address";
                        worksheet.Cells[row, 26].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 26].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 26].Style.Font.Bold = true;
                        worksheet.Cells[row, 26].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 26].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 27].Value = "Payment Period";
                        worksheet.Cells[row, 27].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 27].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 27].Style.Font.Bold = true;
                        worksheet.Cells[row, 27].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 27].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        // The data loop fills this column from PaymentReceivingMethodName.
                        worksheet.Cells[row, 28].Value = "Payment Receiving Method";
                        worksheet.Cells[row, 28].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 28].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 28].Style.Font.Bold = true;
                        worksheet.Cells[row, 28].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 28].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 29].Value = "Payment Receiving Person Name";
                        worksheet.Cells[row, 29].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 29].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 29].Style.Font.Bold = true;
                        worksheet.Cells[row, 29].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 29].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 30].Value = "Payment Receiving Person CNIC";
                        worksheet.Cells[row, 30].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 30].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 30].Style.Font.Bold = true;
                        worksheet.Cells[row, 30].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 30].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        worksheet.Cells[row, 31].Value = "Order Receiving Reference Tool";
                        worksheet.Cells[row, 31].Style.Fill.PatternType = ExcelFillStyle.Solid;
                        worksheet.Cells[row, 31].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        worksheet.Cells[row, 31].Style.Font.Bold = true;
                        worksheet.Cells[row, 31].Style.Font.Color.SetColor(Color.White);
                        worksheet.Cells[row, 31].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

                        // Each supplier takes the next row. With three suppliers, row becomes 2, 3
                        // and 4, and the sheet ends with four rows including the header.
                        for (int i = 0; i < supplierCount; i++)
                        {
                            supplier = supplierList[i];

                            row++;
                            // Values are assigned with their VMAccounts property types and no
                            // number or date formatting; each index must match the header text
                            // written above.
                            worksheet.Cells[row, 1].Value = supplier.AccountNumber;
                            worksheet.Cells[row, 2].Value = supplier.AccountName;
                            worksheet.Cells[row, 3].Value = supplier.ContactPersonName;
                            worksheet.Cells[row, 4].Value = supplier.ContactPersonMobile;
                            worksheet.Cells[row, 5].Value = supplier.Phone;
                            worksheet.Cells[row, 6].Value = supplier.OfficeNumber;
                            worksheet.Cells[row, 7].Value = supplier.Fax;
                            worksheet.Cells[row, 8].Value = supplier.Email;
                            worksheet.Cells[row, 9].Value = supplier.AccountStatusName;
                            worksheet.Cells[row, 10].Value = supplier.IdentityNumber;
                            worksheet.Cells[row, 11].Value = supplier.TINNumber;
                            worksheet.Cells[row, 12].Value = supplier.SaleTaxNumber;
                            // Withholding tax and tax status are written as raw values, with no
                            // lookup to display names.
                            worksheet.Cells[row, 13].Value = supplier.WithHoldingTax;
                            worksheet.Cells[row, 14].Value = supplier.TaxStatus;
                            worksheet.Cells[row, 15].Value = supplier.PostalAddress;
                            worksheet.Cells[row, 16].Value = supplier.City;                            
                            worksheet.Cells[row, 17].Value = supplier.District;
                            worksheet.Cells[row, 18].Value = supplier.StateOrProvince;
                            worksheet.Cells[row, 19].Value = supplier.ZipCode;
                            worksheet.Cells[row, 20].Value = supplier.CountryName;
                            worksheet.Cells[row, 21].Value = supplier.BankAccountTitle;
                            worksheet.Cells[row, 22].Value = supplier.BankAccountNumber;
                            worksheet.Cells[row, 23].Value = supplier.IBAN;
                            worksheet.Cells[row, 24].Value = supplier.BankName;
                            worksheet.Cells[row, 25].Value = supplier.BranchCode;
                            worksheet.Cells[row, 26].Value = supplier.BranchAddress;
                            worksheet.Cells[row, 27].Value = supplier.PaymentPeriod;
                            worksheet.Cells[row, 28].Value = supplier.PaymentReceivingMethodName;
                            worksheet.Cells[row, 29].Value = supplier.PaymentReceivingPersonName;
                            worksheet.Cells[row, 30].Value = supplier.PaymentReceivingPersonNIC;
                            worksheet.Cells[row, 31].Value = supplier.OrderReceivingReferenceTool;
                        }

                        // Only the save has its own handler. A failure here logs, shows the error
                        // and returns, and the outer finally still closes the stream and hides the
                        // wait dialog.
                        try
                        {
                            package.SaveAs(fs);
                        }
                        catch (Exception ex)
                        {
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export suppliers.");
                            CLoggingHelper.INSTANCE.Write(ex);
                            this.FindForm().InvokeUIMethod(() =>
                            {
                                Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_SUPPLIERS", "Error occurred while exporting suppliers."));
                            });
                            return;
                        }

                        // Starts Explorer with /select, which opens the containing folder with the
                        // saved file highlighted. It runs only after SaveAs has succeeded.
                        System.Diagnostics.Process.Start("explorer.exe", @"/select, """ + filePath + @"""");
                    }
                    // Reached only when the workbook was saved. The early return for an empty list
                    // and every error path skip this line.
                    importExportCompletedSunccessfully = true;
                }
                catch (Exception ex)
                {
                    // Catches failures anywhere in reading the grid rows or building the workbook.
                    // It logs them and shows the same export error message.
                    CLoggingHelper.INSTANCE.Write(ex);
                    this.FindForm().InvokeUIMethod(() =>
                    {
                        Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_SUPPLIERS", "Error occurred while exporting suppliers."));
                    });
                    return;
                }
                finally
                {
                    // Runs on every exit from the main try, including the early returns. It closes
                    // the file stream and hides the wait dialog through the form.
                    if (fs != null)
                    {
                        fs.DisposeSafely();
                    }
                    this.FindForm().InvokeUIMethod(() =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            });

            // Shown after the task has been started, with two localized texts. The task replaces
            // the message while it works and hides the dialog from its finally block.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting suppliers. Please wait..."), CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Audit. Please wait..."));

            // The success message appears only when the task has set the flag by the time this
            // line runs.
            if (importExportCompletedSunccessfully)
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_SUPPLIERS", "Suppliers exported successfully!"));
            }
        }

        /// <summary>
        /// Public, so the editor windows' OnOKDialog callbacks can reload the list after a save.
        /// </summary>
        public void RefreshListControl()
        {
            // Routed through the parent form's InvokeUIMethod, the same helper the export task
            // uses to reach UI code.
            this.FindForm().InvokeUIMethod(() =>
            {
                // Any exception from the reload is swallowed, so a failed refresh never propagates
                // back into the editor that raised OnOKDialog.
                try
                {
                    // When GridSupplier is null, the reload is skipped.
                    if (GridSupplier != null)
                    {
                        GridSupplier.RefreshCurrentPage(false);
                    }
                }
                catch
                {
                }
            });
        }
    }
}

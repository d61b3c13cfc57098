/*
 * Lists customer accounts in a grid and routes the grid's actions to permission checks, the
 * customer editor and import dialogs. Initial load and filtering share one handler, which asks
 * LinkedPOS for customers of the current user's offices. New and edit share a single editor field:
 * any previous editor is disposed before a new one opens, and the grid is refreshed when the
 * editor reports OK. Import picks a source type and file in a first dialog, then opens the dialog
 * for that type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class CustomersListControl : UserControl
    {        
        #region Event Methods

        /// <summary>
        /// Locale layout is applied to the control before the designer adds the grid.
        /// </summary>
        public CustomersListControl()
        {
            CLocale.SetLayout(this);
            InitializeComponent();       
        }

        private void CustomerControl_Load(object sender, EventArgs e)
        {
            // Skipping here keeps the edition check, which reads the client context, out of the
            // designer.
            if (DesignMode)//do not execute on design mode
                return;

            if (GridCustomers._Columns != null)
            {
                //Find the office column                
                if (GridCustomers._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
                {
                    // The OfficeName column is shown for the Enterprise edition and hidden for any
                    // other edition.
                    GridCustomers._Columns.FirstOrDefault(x => String.Compare(x.DataPropertyName, "OfficeName") == 0).Visible =                        
                        CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
                }
            }            
        }

        private void GridCustomers__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            // A load is a filter call with no filters, so GetCustomerList receives null filters.
            GridCustomers__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        private void GridCustomers__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // On denial the access-denied text is shown, looked up by name with a MsgMap fallback
            // for the current language, and dataSource is returned as it came in.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 10) != enReturnCode._SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ACCESS_DENIED]), null);
                return;
            }

            // Rows are limited to the current user's offices; filters are converted only when a
            // list was given.
            CClientContext.Current.LinkedPOS.GetCustomerList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref dataSource,
                filtersList != null ? filtersList.Transform() : null,
                includeImages);
        }

        private void GridCustomers__OnNewButtonClicked(ref DataRow _DataRow)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 11) != enReturnCode._SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ACCESS_DENIED]), null);
                return;
            }
            // Only one editor is kept; the previous one is disposed before a new one is created.
            if (mCustomerEditor != null)
            {
                mCustomerEditor.Dispose();
                mCustomerEditor = null;
            }
            mCustomerEditor = new CustomerEditor();
            // When the editor confirms, the grid reloads its current page.
            mCustomerEditor.OnOKDialog += () =>
            {
                RefreshListControl();
            };

            // Show is modeless and owned by the parent form, so this returns at once and the
            // refresh arrives only through OnOKDialog.
            mCustomerEditor.Show(FindForm());
        }

        private CustomerEditor mCustomerEditor;

        private void GridCustomers__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // The grid is told not to refresh now, because the refresh comes later from the
            // editor's OK callback.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 12) != enReturnCode._SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ACCESS_DENIED]), null);
                return;
            }
            if (mCustomerEditor != null)
            {
                mCustomerEditor.Dispose();
                mCustomerEditor = null;
            }
            mCustomerEditor = new CustomerEditor();
            mCustomerEditor.ObjectMode = enObjectMode._Modify;

            // Only the primary key is passed to the editor, with an empty string as the fallback
            // when the row gives no value.
            mCustomerEditor.CustomersAccount = new VMAccounts() { AccountIdPK = CTypeHelper.ToStr(_RowData, "AccountIdPK", "") };
            mCustomerEditor.OnOKDialog += () =>
            {
                RefreshListControl();
            };

            mCustomerEditor.Show(FindForm());
        }

        private void GridCustomers__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // Double-click reuses the edit-button path, so it gets the same permission check and
            // editor setup.
            this.GridCustomers.PerformEditButtonClick();
        }

        private void GridCustomers__OnImport(ref DataTable dataSource)
        {
            // Import is gated by the same permission codes as creating a customer.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 11) != enReturnCode._SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._ACCESS_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._ACCESS_DENIED]), null);
                return;
            }

            string selectedSourceType = "";
            string selectedFileName = "";
            using (ImportCustomersStep1Dialog form = new ImportCustomersStep1Dialog())
            {
                // Cancelling the first dialog ends the import with nothing changed.
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;
                selectedSourceType = form.SelectedSourceType;
                selectedFileName = form.SelectedFileName;
            }            

            // A missing file ends the import silently; the source type is matched ignoring case,
            // and an unmatched type opens no dialog.
            if (System.IO.File.Exists(selectedFileName))
            {                
                if (String.Compare(selectedSourceType, "CSV_FILE", true) == 0)
                {
                    //CSV File
                    using (ImportCustomersFromCSVFileDialog form = new ImportCustomersFromCSVFileDialog()
                    {
                        SelectedSourceType = selectedSourceType,
                        SelectedFileName = selectedFileName
                    })
                    {
                        form.ShowDialog(this);
                    }
                }
                else if (String.Compare(selectedSourceType, "TEXT_FILE", true) == 0)
                {
                    //TEXT File
                    using (ImportCustomersFromTextFileDialog form = new ImportCustomersFromTextFileDialog()
                    {
                        SelectedSourceType = selectedSourceType,
                        SelectedFileName = selectedFileName
                    })
                    {
                        form.ShowDialog(this);
                    }
                }
                else if (String.Compare(selectedSourceType, "EXCEL_SHEET", true) == 0)
                {
                    using (ImportCustomersFromExcelSheetDialog form = new ImportCustomersFromExcelSheetDialog()
                    {
                        SelectedSourceType = selectedSourceType,
                        SelectedFileName = selectedFileName
                    })
                    {
                        form.ShowDialog(this);
                    }
                }
            }
        }

        #endregion

        #region User Methods

        public void RefreshListControl()
        {
            // The refresh is marshalled onto the owning form's UI thread, and any exception it
            // throws is swallowed.
            CUtility.InvokeUIMethod(this.FindForm(), () =>
            {
                try
                {
                    if (GridCustomers != null)//Can be null                      
                        GridCustomers.RefreshCurrentPage(false);
                }
                catch { }
            });
        }

        #endregion        
    }
}

/*
 * Shows quotations in a paged grid and handles the grid's callbacks. Initial load, page changes
 * and filtering all go through QuotationsGrid__OnGridViewFilter, which fetches one page of
 * quotations for the current user's offices and hands it back as a DataTable. The new and edit
 * buttons check permissions before opening QuotationTerminalWindow. Delete asks for confirmation
 * before calling DeleteQuotation, and RefreshListControl reloads the current page through
 * CUtility.InvokeUIMethod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    [ToolboxItem(false)]
    public partial class QuotationListControl : System.Windows.Forms.UserControl
    {
        public QuotationListControl()
        {
            // Locale layout is applied before InitializeComponent creates the grid.
            CLocale.SetLayout(this);
            InitializeComponent();
            
        }

        private void QuotationControl_Load(object sender, EventArgs e)
        {
            // Returning here at design time keeps the designer from reaching
            // CClientContext.Current.
            if (this.IsDesignMode())
                return;

            if (QuotationsGrid._Columns != null)
            {
                // The match on "OfficeName" is exact and ordinal. If no column has that name,
                // visibility is left unchanged; otherwise the column shows only in the ENTERPRISE
                // edition.
                if (QuotationsGrid._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) is CGridColumn column)
                {
                    column.Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.ENTERPRISE;
                }
            }
        }

        #region Grid Callbacks

        private void QuotationsGrid__OnGridViewLoad(bool includeImages, ref int totalPages, ref DataTable dataSource)
        {
            // The first load always requests page 1 with no filters.
            this.QuotationsGrid__OnGridViewFilter(null, includeImages, 1, ref totalPages, ref dataSource);
        }

        private void QuotationsGrid__OnPageDataNeeded(bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            // Page requests pass null filters, so each page is fetched without a filter list.
            this.QuotationsGrid__OnGridViewFilter(null, includeImages, neededPageNumber, ref totalPages, ref dataSource);
        }

        private void QuotationsGrid__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, int neededPageNumber, ref int totalPages, ref DataTable dataSource)
        {
            List<VMQuotations> quotationsList = new List<VMQuotations>();

            // Filters are transformed only when present. The page size comes from the grid's
            // _RecordsPerPage, and GetQuotationList fills totalPages through the ref.
            CClientContext.Current.LinkedPOS.GetQuotationList(CClientContext.Current.LinkedPOS.CurrentUser.Offices,
                ref quotationsList, filtersList != null ? filtersList.Transform() : null, neededPageNumber, QuotationsGrid._RecordsPerPage, includeImages, ref totalPages);
            // The grid binds the table's columns by each column's DataPropertyName.
            dataSource = quotationsList.ToDataTable(true);
        }

        private void QuotationsGrid__OnNewButtonClicked(ref DataRow _DataRow)
        {
            // Any result other than OK shows a localized error and stops before the window opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 53, 58 }) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACTION_NOT_ALLOWED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACTION_NOT_ALLOWED]));
                return;
            }

            using (QuotationTerminalWindow window = new QuotationTerminalWindow())
            {
                window.ShowDialog(this.FindForm());
                // The current page is refreshed whatever the dialog result.
                QuotationsGrid.RefreshCurrentPage();
            }
        }

        private void QuotationsGrid__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            QuotationsGrid.PerformEditButtonClick();
        }

        private void QuotationsGrid__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Starting at false means the early permission return leaves the grid unrefreshed.
            _ShouldRefreshGrid = false;

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 54, 58 }) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ACTION_NOT_ALLOWED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ACTION_NOT_ALLOWED]));
                return;
            }

            // The row is copied only to obtain QuotationIdPK; GetQuotation then reloads the full
            // quotation into the same object.
            VMQuotations quotation = new VMQuotations().InjectFrom<VMQuotations>(_RowData);
            CClientContext.Current.LinkedPOS.GetQuotation(quotation.QuotationIdPK, ref quotation);

            using (QuotationTerminalWindow window = new QuotationTerminalWindow { Quotation = quotation, ObjectMode = enObjectMode.ReadOnly })
            {
                // The grid refreshes only when the dialog closes with OK.
                _ShouldRefreshGrid = window.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK;
            }
        }

        private void QuotationsGrid__OnDeleteButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldDeleteRow, ref bool _ShouldRefreshGrid)
        {
            // The row stays in the grid unless DeleteQuotation returns OK; a "No" answer or a
            // failed delete keeps it.
            _ShouldDeleteRow = false;

            VMQuotations quotation = new VMQuotations().InjectFrom<VMQuotations>(_RowData);

            if (Msg.Question(CLocale.GetTextByName(enReturnCode.DELETE_RECORD_CONFIRM.ToString(), "Are you sure you want to delete the Quotation?")) == System.Windows.Forms.DialogResult.Yes)
            {
                if (CClientContext.Current.LinkedPOS.DeleteQuotation(quotation) == enReturnCode.OK)
                {
                    _ShouldDeleteRow = true;
                }
                else
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_DELETE_RECORD", "Error occurred while deleting {0}."), CLocale.GetTextByName("QUOTATION")));
            }
        }


        #endregion Grid Callbacks

        public void RefreshListControl()
        {
            // The refresh runs through the parent form, and any exception it throws is swallowed.
            CUtility.InvokeUIMethod(this.FindForm(),
                  new UIMethodDelegate(
                      delegate ()
                      {
                          try
                          {
                              if (QuotationsGrid != null)
                              {
                                  QuotationsGrid.RefreshCurrentPage();
                              }
                          }
                          catch { }
                      }));
        }
    }
}
